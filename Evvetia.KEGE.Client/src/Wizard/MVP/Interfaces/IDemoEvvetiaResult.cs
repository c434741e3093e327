using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Все страницы технического КИМ отображаются корректно?
    /// </summary>
    public interface IDemoEvvetiaResult : IWizardView
    {
        event Action OnComplete;
        event Action OnFailure;
    }
}
