/*
 * Runs the standard-software registration step. The view can load a registration list from a file,
 * edit one entry in a dialog, or finish, which jumps straight to the requirements check. Loading
 * replaces all software registered for the current auditorium info with the file's entries, clears
 * its SoftwareRegisterd and IsPassport flags, saves it, and reloads the view's list.
 */
using System;
using System.Windows.Forms;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Services;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Utils;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class RegAppsPresenter : WizardPresenterBase<IRegAppsView>
    {
        private readonly RegisteredSoftwareFileManager _flFileManager;

        public override string StepName
        {
            get
            {
                return "Регистрация стандартного ПО";
            }
        }

        public override string Description
        {
            get
            {
                return "Регистрация предоставляемого участнику стандартного ПО";
            }
        }

        public override bool WizardButtonsIsVisible
        {
            get
            {
                return false;
            }
        }

        public override bool SettingsIsVisible
        {
            get
            {
                return false;
            }
        }

        public RegAppsPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType, RegisteredSoftwareFileManager flFileManager) :
            base(datasource, logger, form, wizardType)
        {
            _flFileManager = flFileManager;
            // Three view events are handled: completion, editing one entry, and loading a file.
            View.OnCompleted += View_OnComplete;
            View.RegisterSoftware += View_RegisterSoftware;
            View.DownloadeRegisteredSowftware += View_DownloadeRegisteredSowftware;
        }

        /// <summary>
        /// Действия при загрузке регистрации ПО
        /// </summary>
        private void View_DownloadeRegisteredSowftware(string fileName)
        {
            try
            {
                var ai = Core.Loggers.Events.GetAuditoriumInfo();
                var softwares = _flFileManager.Download(fileName);
                foreach (var s in softwares)
                {
                    // Every downloaded entry is tied to the current auditorium info's key before
                    // it is registered.
                    s.ExamInfoId = ai.Key;
                }
                // Unregistering first replaces the old list instead of merging with it.
                Core.Loggers.Events.UnregisterSoftware(ai.Key);
                Core.Loggers.Events.RegisterSoftware(softwares);
                // Both flags are cleared whenever a new list is loaded and are saved with the
                // auditorium info.
                ai.SoftwareRegisterd = false;
                ai.IsPassport = false;
                Core.Loggers.Events.SaveAuditoriumInfo(ai, true);
                View.LoadRegisteredSoftware(false);
            }
            catch (Exception ex)
            {
                // An exception from any step is shown to the user; steps that finished before it
                // are not undone here.
                MessageBox.Show(CurrentView, ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Действие, выполняемое при обновлении регистрации ПО
        /// </summary>
        private void View_RegisterSoftware(RegisteredSoftware item)
        {
            // Disposed at the end: under Mono a dialog left to the finalizer is laid out on the
            // finalizer thread, once the message box it owned is collected, and the program dies.
            using var frm = new RegisterSoftwareDlg(item);
            // The list is reloaded only when the dialog returns OK.
            if (frm.ShowDialog(CurrentView) != DialogResult.OK)
                return;

            View.LoadRegisteredSoftware(false);
        }

        private void View_OnComplete()
        {
            // Completion goes directly to the requirements check step, not through ToNextStep.
            ToStep(typeof(CheckRequirementsPresenter));
        }
    }
}
