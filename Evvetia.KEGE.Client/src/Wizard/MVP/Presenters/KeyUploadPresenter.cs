/*
 * Loads the access key to exam materials as a wizard step. The view supplies a key password and
 * file, and the presenter calls the key password service with the auditorium's subject code,
 * returning null on success or a validator message otherwise. The service calls back through
 * OnCheckKeyPassword; that handler reads the key file and stores its contents with the file name
 * through AppConfigContainer. The step is complete only when the auditorium has a symmetric key
 * and the form validates. For a reserve auditorium, leaving the step regenerates and saves the
 * activation code.
 */
using System;
using System.IO;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.StationLogic;
using Evvetia.Common.StationLogic.Impl;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Crypto.PasswordKeyServices.Execptions;
using Evvetia.Crypto.PasswordKeyServices;
using Evvetia.ValidationMessage;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class KeyUploadPresenter : WizardPresenterBase<IKeyUploadView>
    {
        private readonly IActivationCodeImpl _activationCode;
        private readonly IKeyPasswordService _keyPasswordService;

        public override string StepName => "Загрузка ключа доступа к ЭМ";

        public override string Description => "Действие выполняется в день экзамена. В систему необходимо загрузить ключ доступа к ЭМ, скачанный с федерального портала. После успешной загрузки ключа нажмите кнопку «Продолжить»";

        public override string NextButtonName => "Продолжить >";
        
        public override bool HidePanelButton => false;
        
        /// <summary>
        /// Evaluated on every read, so it reflects the current auditorium record and form state.
        /// </summary>
        public override bool IsStepCompleted => StepCompleted();

        public KeyUploadPresenter(IVoiceDatasourceService datasource, ILogger logger, IApplicationMessage applicationMessage, IActivationCodeImpl activationCode, IKeyUploadView view, IKeyPasswordService keyPasswordService, WizardType wizardType) :
            base(datasource, logger, view, wizardType)
        {
            _activationCode = activationCode;
            _keyPasswordService = keyPasswordService;
            View.OnAuditoriumCodeChanged += ViewOnOnAuditoriumCodeChanged;
            View.OnCheckPassword += View_OnCheckPassword;
            // The upload status is refreshed whenever the application reports a key change, not
            // only after a load started from this view.
            applicationMessage.ChangeKey += () => View.RefreshKeyUploadStatus();
        }

        private void service_CheckKeyPassword(byte[] password, string filename)
        {

            // When the first four password bytes read as the Int32 value -1, null is stored
            // instead of the file contents; the array must hold at least four bytes, or
            // BitConverter throws.
            if (BitConverter.ToInt32(password, 0) != -1)
            {
                using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    var content = new byte[fileStream.Length];
                    fileStream.Read(content, 0, content.Length);
                    // Only the file's name, not its full path, is stored with the contents.
                    AppConfigContainer.SetKeyByPassword(content,
                        Path.GetFileName(filename));
                }
            }
            else
                AppConfigContainer.SetKeyByPassword(null, Path.GetFileName(filename));

            // Runs after either branch, so the view shows the upload status that was just stored.
            View.RefreshKeyUploadStatus();
        }

        private EvvetiaValidatorMessage View_OnCheckPassword(byte[] keyPassword, string filename)
        {
            try
            {
                // The lambda ignores the file name the service passes and uses the filename
                // captured from this call.
                _keyPasswordService.OnCheckKeyPassword += (b, fn) => service_CheckKeyPassword(b, filename);
                var auditorium = Events.GetAuditoriumInfo();
                var result = _keyPasswordService.LoadKey(keyPassword, filename, auditorium.SubjectCode.SubjectCode, int.MinValue);
                // MessageCompleted maps to null; any other result code is turned into the
                // validator message with that code.
                return result == ValidatorMessageTypes.MessageCompleted
                    ? null
                    : EvvetiaValidatorMessage.GetByCode((int)result);
            }
            catch (KeyPasswordLoadException e)
            {
                // A KeyPasswordLoadException carries its own validator code, while any other
                // exception becomes the tech-support message; both are logged first.
                Logger.Error(e, true);
                return EvvetiaValidatorMessage.GetByCode((int)e.ValidatorMessage);
            }
            catch (Exception e)
            {
                Logger.Error(e, true);
                return EvvetiaValidatorMessage.GetByCode((int)ValidatorMessageTypes.ExceptionTechSupport);
            }
            finally
            {
                // The finally block runs on success and on failure, so the auditorium code field's
                // enabled state is refreshed after every attempt.
                View.RefreshEnableAuditoriumCode();
            }
        }

        private bool StepCompleted(bool showMessages = false)
        {
            // With no symmetric key stored, the step is incomplete and the form is not validated
            // at all.
            if (Events.GetAuditoriumInfo().SymmetricKey == null)
                return false;
            return View.ValidateForm();
        }

        public override bool TryToNext()
        {
            var auditorium = Events.GetAuditoriumInfo();
            // Only reserve auditoriums get an activation code here, and it is saved only when the
            // generated code differs from the stored one.
            if (auditorium.AuditoriumInfo.IsReserve)
            {
                var code = _activationCode.GenerateActivationCode();
                if (auditorium.ActivationCode != code)
                {
                    auditorium.ActivationCode = code;
                    Events.SaveAuditoriumInfo(auditorium);
                }
            }
            return base.TryToNext();
        }

        public override void DisplayStep()
        {
            base.DisplayStep();
            View.RefreshKeyUploadStatus();
            var exam = Events.GetAuditoriumInfo();
            
            try
            {
                // A failure to clear the working directory is shown as a warning and does not stop
                // the step from displaying.
                exam.ClearWorkingDirectory();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            View.RefreshAuditorium(exam);
            // The auditorium code is locked once any EVVETIA has started.
            View.SetAuditoriumEnable(exam != null && !exam.ExistStartEvvetiaInfo);
            View.RefreshEnableAuditoriumCode();
        }

        private void ViewOnOnAuditoriumCodeChanged(int auditoriumCode)
        {
            var auditorium = Events.GetAuditoriumInfo();
            // Saving, logging and revalidating happen only on a real change; the log pads the code
            // to four digits, so 42 appears as "0042".
            if (auditorium.AuditoriumInfo.AuditoriumCode != auditoriumCode)
            {
                auditorium.AuditoriumInfo.AuditoriumCode = auditoriumCode;
                Events.SaveAuditoriumInfo(auditorium);
                Logger.LoggerState(this, "", true, "Изменен номер аудитории на  " + auditoriumCode.ToString("0000"));
                View.SetStepCompleted(View.ValidateForm());
            }
        }
    }
}
