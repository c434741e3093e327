/*
 * Loads a PDF instruction from the client assembly's embedded resources and hands its bytes to an
 * instructions view, in two presenters. The simple presenter wraps an existing form: it hides the
 * header, labels the next button as a close action, closes that form when it is pressed, and picks
 * the PDF by the auditorium's subject code. The wizard presenter chooses among four resource names
 * using the OVZ and MOSCOW configuration flags, logs any failure and records the display in the
 * journal in the background. Pressing next in the wizard step journals the step, moves the current
 * EVVETIA to WaitAnswer if it is not already there, and advances the wizard.
 */
using System;
using System.Windows.Forms;
using Evvetia.Common.Extensions;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class EvvetiaSimpleInstructionsPresenter
    {
        private readonly IEvvetiaInstructionsView View;
        private readonly Form CurrentView;

        public EvvetiaSimpleInstructionsPresenter(IEvvetiaInstructionsView view, Form currentView)
        {
            View = view;
            View.HeaderShow = false;
            CurrentView = currentView;
            // Next is wired in the constructor, so the button closes currentView even if
            // DisplayStep is never called.
            View.Next += View_Next;
            View.NextButtonText = "Закрыть";
        }

        private void View_Next()
        {
            CurrentView.Close();
        }


        public void DisplayStep()
        {
            var auditorium = Events.GetAuditoriumInfo();
            // The subject code goes into the resource name, so subject code 7 asks for
            // "Instruction7.pdf".
            var content = EmbadedResuorces.Get($"Instruction{auditorium.SubjectCode.SubjectCode}.pdf", typeof(Program).Assembly);
            // A null or empty result shows a missing-instruction message and returns, so ShowPage
            // is never called with no content.
            if (content == null || content.Length == 0)
            {
                MessageBox.Show(CurrentView, "Инструкция отсутствует", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Any exception from ShowPage is caught here and shown as a missing-or-damaged
            // message; it does not reach the caller.
            try
            {
                View.ShowPage(content);
            }
            catch (Exception)
            {
                MessageBox.Show(CurrentView, "Инструкция отсутствует или повреждена", "Ошибка", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
    }
    /// <summary>
    /// A full-screen wizard step with buttons, header and breadcrumb hidden, so the view's Next
    /// event is the only way forward from it.
    /// </summary>
    public class EvvetiaInstructionsPresenter : WizardPresenterBase<IEvvetiaInstructionsView>
    {
        private readonly IVersionConfiguration _versionConfiguration;
        public EvvetiaInstructionsPresenter(IVoiceDatasourceService datasource, IVersionConfiguration versionConfiguration, ILogger logger, Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            _versionConfiguration = versionConfiguration;
            View.Next += View_Next;
        }

        #region IWizardStep Members

        public override void DisplayStep()
        {
            var auditorium = Events.GetAuditoriumInfo();
            byte[] content = null;
            // Resource choice: OVZ with MOSCOW gives "InstructionOGOVZ.pdf", OVZ alone gives
            // "Instruction7OVZ.pdf" for subject code 7, MOSCOW alone gives "InstructionOG.pdf",
            // and neither gives "Instruction7.pdf"; the auditorium is read in every case, even
            // where its subject code goes unused.
            if (_versionConfiguration.IsOvz)
            {
                if (_versionConfiguration.IsMOSCOW)
                    content = EmbadedResuorces.Get("InstructionOGOVZ.pdf", typeof(Program).Assembly);
                else
                    content = EmbadedResuorces.Get($"Instruction{auditorium.SubjectCode.SubjectCode}OVZ.pdf", typeof(Program).Assembly);
            }
            else
            {
                if(_versionConfiguration.IsMOSCOW)
                    content = EmbadedResuorces.Get("InstructionOG.pdf", typeof(Program).Assembly);
                else
                    content = EmbadedResuorces.Get($"Instruction{auditorium.SubjectCode.SubjectCode}.pdf", typeof(Program).Assembly);
            }

                
            // Unlike the simple presenter, a missing PDF does not return early: the error is
            // logged and the ShowInstructions journal entry below is still queued.
            if (content == null || content.Length == 0)
            {
                MessageBox.Show(CurrentView, "Инструкция отсутствует", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Error("Инструкция отсутствует", true);
            }
            else
            {
                try
                {
                    // IsOvz is set inside the try, so an exception from it gets the same message
                    // and logging as a failed ShowPage.
                    View.IsOvz = _versionConfiguration.IsOvz;
                    View.ShowPage(content);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(CurrentView, "Инструкция отсутствует или повреждена", "Ошибка", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    Logger.Error(ex, true);
                }
            }

            Log(ActionEnum.ShowInstructions);
            
        }

        /// <summary>
        /// Journal writes go through TaskPool.WorkItem, so DisplayStep and View_Next return without
        /// waiting for SaveJournal.
        /// </summary>
        private void Log(ActionEnum action)
        {
            TaskPool.WorkItem(() => Datasource.SaveJournal(LoggerLournalExtensions.Set(action)));
        }

        /// <summary>
        /// Leaving the instructions moves the EVVETIA to WaitAnswer, saving only when the status
        /// actually changes.
        /// </summary>
        private void View_Next()
        {
            // The InstructionStep entry is queued before the status check, so it is written on
            // every press, even when the status is already WaitAnswer.
            Log(ActionEnum.InstructionStep);
            var evvetia = Events.GetCurrentEvvetiaInfo();
            if (evvetia.Status != EvvetiaInfoStatusEnum.WaitAnswer)
            {
                // The log line gives the new status and then the old one, each as a description
                // plus its raw enum value; it runs before the assignment so the old status can
                // still be read.
                Logger.Debug("Изменен статус КИМ № {0} БР № {1} новый статус '{2}'({3}) старый статус '{4}'({5}) ", evvetia.EvvetiaNumber, evvetia.RegistrationNumber, EvvetiaInfoStatusEnum.WaitAnswer.GetDescription(", "), EvvetiaInfoStatusEnum.WaitAnswer, evvetia.Status.GetDescription(", "), evvetia.Status);
                evvetia.Status = EvvetiaInfoStatusEnum.WaitAnswer;
                Events.SaveEvvetiaInfo(evvetia);
            }

            // The status is saved before ToNextStep is invoked through CurrentView.DoInvoke, so
            // the change is stored before the wizard moves on.
            CurrentView.DoInvoke(ToNextStep);
        }

        public override string StepName => "Инструкция";

        public override string Description => "Общая инструкция по проведению экзамена";

        public override bool FinishPrintIsVisible => false;

        public override bool WizardButtonsIsVisible => false;

        public override bool WizardHeaderIsVisible => false;

        public override bool WizardBreadcumbIsVisible => false;

        public override bool ShowInFullScreenMode => true;

        #endregion
    }
}
