/*
 * KEGE preparation view contract: the view raises events for reading the KIMs, deleting packages,
 * changing the key, completing and starting the exam. The presenter reports back with SetMessage,
 * SetEvvetiaError and SetPackageInfo, and turns input off and on with LockControl and
 * UnLockControl.
 */
using System;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.ValidationMessage;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Подготовка станции КЕГЭ: the token check, the key state and the reading of the KIMs.
    /// </summary>
    public interface ICheckTokenView : IWizardView
    {
        event Action OnTryDecryptEvvetia;
        event Action<ReservePackage> OnDeletePackage;
        event Action<FullPackage> OnDeleteReservePackage;
        event Action OnComplete;
        event Action OnStartExam;
        event Action ChangeKey;
        event Action<EvvetiaValidatorMessage> OnDisplayStatus;

        void ClearStatus();
        void ClearErrors();
        void HideReadKimsButton();
        void LockControl();
        void UnLockControl();
        void SetPackageInfo(ReservePackage package, FullPackage reservePack, bool isUsed);
        void SetEvvetiaError(string message, CheckRuleResult extMessage, DataError dataError);
        /// <summary>
        /// Only message is required; the level defaults to CheckRuleResult.Info and dataError to
        /// null.
        /// </summary>
        void SetMessage(string message, CheckRuleResult extMessage = CheckRuleResult.Info, DataError dataError = null);
        void SetVisibleStartExamBtn(bool visible);
    }
}
