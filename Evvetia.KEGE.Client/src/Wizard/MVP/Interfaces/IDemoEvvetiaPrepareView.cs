/*
 * Start screen of the technical KIM check: SetupStep and ShowStart configure it, and the view
 * reports OnShowEvvetia, OnComplete or OnFailure.
 */
using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Проверка технического КИМ: start screen.
    /// </summary>
    public interface IDemoEvvetiaPrepareView : IWizardView
    {
        event Action OnComplete;
        event Action OnFailure;
        event Action OnShowEvvetia;

        void SetupStep(bool demoEvvetiaShowAllPages);
        void ShowStart(bool flag);
    }
}
