/*
 * Exam activation view: InitData passes in the selected variant, and OnStart and OnPrev report the
 * start and back requests.
 */
using System;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Активация экзамена кодом активации.
    /// </summary>
    public interface IActivationExam : IWizardView
    {
        event Action OnStart;
        event Action OnPrev;

        void InitData(EvvetiaDataSelected variant);
    }
}
