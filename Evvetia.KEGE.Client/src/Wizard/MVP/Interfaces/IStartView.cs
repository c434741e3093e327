/*
 * Exam start view, whose only own member is Next, raised to move on.
 */
using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Начало экзамена.
    /// </summary>
    public interface IStartView : IWizardView
    {
        event Action Next;
    }
}
