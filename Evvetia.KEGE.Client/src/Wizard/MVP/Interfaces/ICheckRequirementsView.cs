/*
 * Contract between the technical-preparation view and its presenter. The view raises one event for
 * each action the user starts, such as the drive check, the crypto test, the demo, the archive
 * copy, the activation code, the passport and KIM loading. The presenter answers through the
 * Refresh, Set and Switch methods, which update the state of the matching check row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Enum;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Техническая подготовка: one row per check, and the actions that complete them.
    /// </summary>
    public interface ICheckRequirementsView : IWizardView
    {
        event Action OnCheckCdRom;
        event Action OnTestCrypto;
        event Action OnShowDemo;
        event Action OnRefreshCdRomState;
        event Action<DateTime, Subject, int?> OnCopyEvvetiaArchive;
        event Action OnRefreshEvvetiaShowCheck;
        event Action OnRefreshSystemDateState;
        event Action<string> OnSelectCdRom;
        event Action OnGenerateActivationCode;
        event Action<string> OnStoreActivationCode;
        event Action OnAudioDeviceSetup;
        event Action OnSavePassort;
        event Action<AnswerState> OnAnswerState;
        event Action OnLoadFullPackage;
        event Action<bool> OnSystemDateStateChange;
        event Action OnLoadKims;
        event Action OnSetWorkingDirectory;
        event Action OnRegApps;
        event Action OnShowCertPackage;

        void RefreshAllStates();
        void RefreshCdRomState(List<string> items);
        void RefreshCertPackageState(CertPackage package);
        void RefreshEvvetiaShowCheck(bool hasTestShow);
        void RefreshStatePassport();
        void RefreshSystemDateState(ExamInfo examInfo);
        void RefreshTokenState();
        void RunTicker();

        void SetActivationCode(string value);
        void SetCdRom(bool success, string cdRom);
        void SetCdRomEnable(bool enable);
        void SetFullPackageEnable(bool enable);
        void SetLoadKimsEnable(bool enable);
        void SetSoftwareRegisterd(bool isSuccess);
        /// <summary>
        /// The nullable success gives three states (null, true or false), and msg defaults to null.
        /// </summary>
        void SetWorkingDirectoryState(bool? success, string msg = null);
        /// <summary>
        /// state is an ImageType, where None is the unset state and never counts as Good, and
        /// message is optional.
        /// </summary>
        void SwitchFullPackageToState(ImageType state, string message = null);
        /// <summary>
        /// messages is an optional list of extra controls shown with the state, and isLoad defaults
        /// to false.
        /// </summary>
        void SwitchLoadKimsToState(ImageType state, string message, List<Control> messages = null, bool isLoad = false);

        /// <summary>
        /// Shows how loading the KIMs into the AppData folder ended.
        /// </summary>
        void OnEvvetiaCopyCompleted(string message, bool isSuccess);
    }
}
