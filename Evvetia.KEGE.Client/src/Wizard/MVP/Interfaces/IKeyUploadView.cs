using System;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.ValidationMessage;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Загрузка ключа доступа к ЭМ из файла или по паролю.
    /// </summary>
    public interface IKeyUploadView : IWizardView
    {
        event Action<int> OnAuditoriumCodeChanged;

        /// <summary>
        /// Checks a key password for a key file; null means the key was loaded.
        /// </summary>
        event Func<byte[], string, EvvetiaValidatorMessage> OnCheckPassword;

        void RefreshAuditorium(ExamInfo examInfo);
        void RefreshEnableAuditoriumCode();
        void RefreshKeyUploadStatus();
        void SetAuditoriumEnable(bool enable);

        new bool ValidateForm(bool showMessages = false);
    }
}
