using System;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Сверка номера бланка регистрации и номера КИМ.
    /// </summary>
    public interface IVerifideSelectedEvvetiaView : IWizardView
    {
        event Action OnAllOk;
        event Action OnPrev;

        void BindData(EvvetiaDataSelected variant);

        /// <summary>
        /// Clears the confirmation of an earlier participant.
        /// </summary>
        void InitStep();
    }
}
