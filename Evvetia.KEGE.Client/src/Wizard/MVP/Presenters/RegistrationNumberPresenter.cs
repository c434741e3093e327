/*
 * Handles the registration-number screen. It checks the entered number and looks it up in the
 * decrypted EVVETIA container, keyed by the auditorium's region, subject, exam date and wave. It
 * then creates or updates the last EVVETIA record and routes to the screen that matches the
 * record's status. TryToNext does the lookup and the save, then hands off to EvvetiaStatus, which
 * picks the next presenter through ToStep. On an empty container, an unknown number or a finished
 * exam, it journals the outcome, shows a warning and keeps the screen. The CloseExam event skips
 * all of this and jumps straight to saving results.
 */
using System;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    /// <summary>
    /// Takes the registration form number, finds the matching EVVETIA variant and routes by the EVVETIA's
    /// stored status.
    /// </summary>
    public class RegistrationNumberPresenter : WizardPresenterBase<IRegistrationNumberView>
    {
        public override string StepName => "Номер бланка регистрации";

        public override string Title => "Ввод номера бланка регистрации";

        public override string Description => "Введите номер полученного бланка регистрации";

        public override bool FinishPrintIsVisible => false;

        public override bool BackButtonIsVisible => false;

        public override bool WizardButtonsIsVisible => false;

        public override bool WizardHeaderIsVisible => false;

        public override bool WizardBreadcumbIsVisible => false;

        public override bool ShowInFullScreenMode => true;

        public RegistrationNumberPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            View.Next += View_Next;
            View.CloseExam += () => ToStep(typeof(SaveResultsPresenter));
        }

        private void View_Next()
        {
            ToNextStep();
        }

        public override void DisplayStep()
        {
            // Puts the exam stage back to preparation each time the screen is shown.
            AutofacBuilder.Get<IConfigurator>().StageExam = ProcessExam.Preparation;

            var auditorium = Events.GetAuditoriumInfo();
            // The form is cleared on every showing and given the auditorium's subject name, so a
            // previously entered number never carries over.
            View.ClearForm(auditorium.SubjectCode.SubjectName);
            base.DisplayStep();
        }

        public override bool TryToNext()
        {
            // With true passed, a form that fails validation stops the step before any lookup or
            // journal entry.
            if (!View.ValidateForm(true))
                return false;

            var auditorium = Events.GetAuditoriumInfo();

            // An empty container means the EVVETIA was not decrypted, so no number can be looked up.
            if (AutofacBuilder.Get<IEvvetiaDataService>().Container.IsEmpty)
            {
                // Each failure path journals RegistrationInputStep with 0, while the routing paths
                // in EvvetiaStatus journal it with 1.
                var message = "При чтении КИМ произошла ошибка. Пригласите технического специалиста. \nРекомендуется перезагрузить станцию и повторить расшифровку КИМ. ";
                Logger.Info(message);
                Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.RegistrationInputStep, 0, message));
                MessageBox.Show(View as UserControl, message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // The barcode alone is not enough: region, subject, exam date and wave from the
            // auditorium must all match, and a null result means no variant fits.
            var info = AutofacBuilder.Get<IEvvetiaDataService>().Container.FindVariant(View.Barcode, auditorium.AuditoriumInfo.RegionCode, auditorium.SubjectCode.SubjectCode, auditorium.ExamDateDate, auditorium.WaveCode, false);

            if (info == null)
            {
                // The number goes into the log and the journal but not into the message box text.
                Logger.Info(string.Format("Введённый номер {0} бланка регистрации не найден в базе номеров", View.Barcode));
                Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.RegistrationInputStep, 0, string.Format("Введённый номер {0} бланка регистрации не найден в базе номеров", View.Barcode)));
                MessageBox.Show(View as UserControl, "Введённый номер бланка регистрации не найден в базе номеров.\nПроверьте правильность введённого номера и повторите попытку.\nЕсли Вы уверены, что номер введён правильно, сообщите об этом Организатору в аудитории.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Success is journaled before the record is touched, so even a later IsDone refusal
            // leaves this entry behind.
            Logger.Info(string.Format("Введённый номер БР {0}, номер КИМ {1}", View.Barcode, info.EvvetiaNumber));
            Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.RegistrationInputStep, 0, string.Format("Введённый номер БР {0}, номер КИМ {1}", View.Barcode, info.EvvetiaNumber)));

            // Passing true here, unlike the false used on the final screen.
            var evvetia = Events.GetLastEvvetiaInfo(true);
            if (evvetia == null)
            {
                // A new record takes its VariantCode from the container's SelectedVariant rather
                // than from info, so it depends on the container's selection after FindVariant.
                evvetia = new EvvetiaInfo()
                {
                    ExamGlobalId = auditorium.ExamGlobalId,
                    ExamInfo = auditorium,
                    EvvetiaNumber = info.EvvetiaNumber,
                    RegistrationNumber = info.RegistrationNumber,
                    VariantCode = AutofacBuilder.Get<IEvvetiaDataService>().Container.SelectedVariant.VariantCode,
                    Action = ActionEnum.RegistrationNumberStep,
                };
                // A brand-new record is always marked Registrated.
                if (evvetia.Status != EvvetiaInfoStatusEnum.Registrated)
                {
                    Logger.Debug("Изменен статус КИМ № {0} БР № {1} новый статус '{2}'({3}) старый статус '{4}'({5}) ", evvetia.EvvetiaNumber, evvetia.RegistrationNumber, EvvetiaInfoStatusEnum.Registrated.GetDescription(", "), EvvetiaInfoStatusEnum.Registrated, evvetia.Status.GetDescription(", "), evvetia.Status);
                    evvetia.Status = EvvetiaInfoStatusEnum.Registrated;
                }
            }
            else
            {
                // A finished record is refused before its numbers are overwritten, so it is
                // neither changed nor saved.
                if (evvetia.Status == EvvetiaInfoStatusEnum.IsDone)
                {
                    EvvetiaStatus(evvetia);
                    return false;
                }
                // The last record is reused rather than a new one created, so entering a different
                // number replaces its EVVETIA and registration numbers in place.
                evvetia.EvvetiaNumber = info.EvvetiaNumber;
                evvetia.RegistrationNumber = info.RegistrationNumber;
                evvetia.VariantCode = AutofacBuilder.Get<IEvvetiaDataService>().Container.SelectedVariant.VariantCode;
                evvetia.Action = ActionEnum.RegistrationNumberStep;
            }

            // A EVVETIA that had reached WaitAnswer or Verified restarts from Registrated, so a
            // re-entered number goes back through the instructions.
            evvetia.Status = evvetia.Status == EvvetiaInfoStatusEnum.WaitAnswer || evvetia.Status == EvvetiaInfoStatusEnum.Verified ? EvvetiaInfoStatusEnum.Registrated : evvetia.Status;
            
            // The record is saved before EvvetiaStatus runs; if saving throws, no navigation
            // happens.
            Events.SaveEvvetiaInfo(evvetia);
            
            EvvetiaStatus(evvetia);
            // Always false: navigation is done by EvvetiaStatus with ToStep, so the default next step
            // is never used.
            return false;
        }

        /// <summary>
        /// Maps the stored status to the next screen. Registrated, WaitActivatin and
        /// WaitStartEvvetia queue a success journal entry with 1 in the background, and IsDone
        /// writes its entry synchronously. Any status without a case does nothing, so the false
        /// from TryToNext leaves the user here.
        /// </summary>
        private void EvvetiaStatus(EvvetiaInfo evvetiaInfo)
        {
            switch (evvetiaInfo.Status)
            {
                // For example, a record stored as WaitAnswer becomes Registrated in TryToNext and,
                // with the time step not at Verifide, lands on the instructions screen.
                case EvvetiaInfoStatusEnum.Registrated:
                    {
                        TaskPool.WorkItem(() => Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.RegistrationInputStep, 1)));
                        // The Verifide time step is used once: it is reset to None before going to
                        // the verification screen.
                        if (AutofacBuilder.Get<IConfigurator>().AppStep.Step == TimeStep.Verifide)
                        {
                            AutofacBuilder.Get<IConfigurator>().AppStep.Step = TimeStep.None;
                            ToStep(typeof(VerifideSelectedEvvetiaPresenter));
                        }
                        else
                            ToStep(typeof(EvvetiaInstructionsPresenter));
                        break;
                    }
                case EvvetiaInfoStatusEnum.WaitActivatin:
                    {
                            // A record waiting for activation is sent to the activation step
                            // without passing the instructions again.
                            TaskPool.WorkItem(() => Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.RegistrationInputStep, 1)));
                        ToStep(typeof(ActivationExamPresenter));
                        break;
                    }
                case EvvetiaInfoStatusEnum.WaitStartEvvetia:
                    {
                       
                            TaskPool.WorkItem(
                                () => Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.RegistrationInputStep, 1)));
                        // This reaches the same verification screen as Registrated with the
                        // Verifide time step, but leaves the time step untouched.
                        ToStep(typeof(VerifideSelectedEvvetiaPresenter));
                        break;
                    }
                // Unreachable from TryToNext, since WaitAnswer was already turned into Registrated
                // above.
                case EvvetiaInfoStatusEnum.WaitAnswer:
                        ToStep(typeof(StartPresenter));
                        break;
                // A finished exam is refused, and the screen stays put for another number.
                case EvvetiaInfoStatusEnum.IsDone:
                    {
                        Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.RegistrationInputStep, 0, "Экзамен с введённым номером бланка регистрации завершён"));
                        MessageBox.Show(View as UserControl, "Экзамен с введённым номером бланка регистрации завершён.\nВведите другой номер бланка регистрации.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                // Statuses without a case neither journal nor navigate.
                default:
                    break;
            }
        }
    }
}
