using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Протокол ответов участника (PDF).
    /// </summary>
    public interface IAnswersProtocol : IWizardView
    {
        event Action OnNextView;

        void SetProtocol(byte[] protocol);
    }
}
