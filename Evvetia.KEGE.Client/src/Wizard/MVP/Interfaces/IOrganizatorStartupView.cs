/*
 * Declares the organizer startup view, which adds one OnStart event to the wizard view contract.
 */
using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Запуск АРМ организатора.
    /// </summary>
    public interface IOrganizatorStartupView : IWizardView
    {
        event Action OnStart;
    }
}
