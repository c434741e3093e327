/*
 * Runs the full-screen exam step of the wizard. The constructor subscribes to the exam control's
 * events. Each committed or deleted answer is saved as an AnswersDump row, and each timer tick as
 * a RemainingMinutesDump row, after the earlier row with the same keys is removed. When the
 * variant's remaining time reaches zero while the wizard is on this step or the early-finish step,
 * open windows are closed, the variant info is stamped Saved with counts and a checksum, and the
 * wizard jumps to the answer-agreement step. Closing the exam from the control marks the variant
 * ExamFinished and moves to the next step instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.ExaminationComponent.Logger;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.View;
using Evvetia.Integrations.Events;
using Evvetia.Extension;
using AutoMapper;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class ExaminationPresenter : WizardPresenterBase<IExamination>
    {
        /// <summary>
        /// Names of the steps during which a timeout forces the jump to AgreeAnswersPresenter. They
        /// are compared as text with WizardStepsBuilder's current step, so CurrentStep.ToString()
        /// has to produce the same type name as Type.ToString().
        /// </summary>
        private readonly string[] examinationSteps = new string[2] {
            typeof(ExaminationPresenter).ToString(),
            typeof(EarlyFinishPresenter).ToString()
        };
        /// <summary>
        /// Репозиторий с данными
        /// </summary>
        private readonly IVoiceDatasourceService _datasource;
        /// <summary>
        /// Its OnClose is called first when time runs out, before the control and the instruction
        /// window are closed.
        /// </summary>
        private readonly ICloseDialogs _closeDialogs;
        /// <summary>
        /// The instruction window while its modal dialog is open, otherwise null; a timeout tick
        /// uses it to close the window.
        /// </summary>
        private Form _instructionForm;
        public override bool ShowInFullScreenMode
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="datasource">Репозиторий с данными</param>
        /// <param name="logger">Логгер</param>
        /// <param name="form">Тип формы</param>
        public ExaminationPresenter(IVoiceDatasourceService datasource, ICloseDialogs closeDialogs, ILogger logger, Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            _datasource = datasource;
            _closeDialogs = closeDialogs;
            // View comes from the base constructor, so the control exists by the time its events
            // are wired here.
            var view1 = View;
            var ctrl = view1.GetControl;
            ctrl.Log += Ctrl_Log;
            ctrl.OnInstructionShow += ShowInstructionForm;
            ctrl.OnCloseExam += View_OnNextView;
            ctrl.OnAnswerComitted +=new Action<AnswerEventArgs>(OnAnswerComitted);
            // A deletion goes through the same handler as a commit. It is stored as a replacement
            // row with whatever Answer the event carries, not by deleting the row.
            ctrl.OnAnswerDeletted += new Action<AnswerEventArgs>(OnAnswerComitted);
            ctrl.OnTimerTick += _presenter_OnTimerTick;
        }

        /// <summary>
        /// Every message is written at Info whatever level the control passes. A non-null exception
        /// is written again at Error, and an optional blank line comes before the message.
        /// </summary>
        private void Ctrl_Log(LoggerLevel level, string message, Exception exception, bool addEmptyLineBeforeMessage)
        {
            if (addEmptyLineBeforeMessage)
            {
                Logger.Info("");
            }

            Logger.Info(message);

            if (exception != null)
            {
                Logger.Error(exception, true);
            }
        }

        /// <summary>
        /// The dump stores the selected variant's RemainingTime, not the remainingTime argument;
        /// the argument is only passed on to ExaminationTimerTick at the end.
        /// </summary>
        private void _presenter_OnTimerTick(int remainingTime)
        {
            var evvetia = AutofacBuilder.Get<Services.IEvvetiaDataService>().Container.SelectedVariant;
            var rmd = new Kege.Datasource.Data.RemainingMinutesDump(Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo().ExamGlobalId, evvetia.EvvetiaRegistration.RegistrationNumber, evvetia.RemainingTime);
            // The previous row for the same registration number and exam id is removed before
            // saving, so the table holds one current value instead of one row per tick.
            _datasource.Remove<Kege.Datasource.Data.RemainingMinutesDump>(x => x.BrNumber == rmd.BrNumber && Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo().ExamGlobalId == x.ExamGlobalId);
            _datasource.Save(rmd);
            var currentStep = KEGE.Client.Wizard.WizardStepsBuilder.Instance.CurrentStep.ToString();
            // Both conditions must hold. For example, RemainingTime 0 on EarlyFinishPresenter
            // forces the jump, while RemainingTime 0 on any other step only updates the dump.
            if (evvetia.RemainingTime <= 0 && examinationSteps.Contains(currentStep))
            {
                // Everything the participant may still have open is closed before the variant info
                // is frozen and the wizard moves on.
                _closeDialogs.OnClose();
                View.GetControl.BeforeCloseControl();
                _instructionForm?.Close();
                // Cleared so a later tick or the end of ShowInstructionForm does not refer to a
                // closed form.
                _instructionForm = null;
                // Runs before ToStep, so the checksum covers the answers as they stand at timeout.
                UpdateAndSaveEvvetiaInfo();
                ToStep(typeof(AgreeAnswersPresenter));
            }
            // Still called on the tick that triggered the jump.
            ExaminationTimerTick(remainingTime);
        }

        private void OnAnswerComitted(AnswerEventArgs answer)
        {
            SaveAnswerToDatabase(answer);
        }

        public override void DisplayStep()
        {
            var view1 = View;
            var ctrl = view1.GetControl;
            // The variant is loaded only the first time. The working directory is set before
            // InitView, and page 1 is shown after it.
            if (!ctrl.VariantInitialized)
            {
                var examInfo = Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo();
                ctrl.WorkingDir = examInfo.GetExamWorkingDirectory();
                var evvetia = AutofacBuilder.Get<Services.IEvvetiaDataService>().Container.SelectedVariant;
                ctrl.InitView(evvetia, 0);
                ctrl.ShowPage(1);
            }
            base.DisplayStep();
        }

        /// <summary>
        /// Marks the current EVVETIA as saved, records the answer and task counts, and stores a
        /// checksum over the saved answers so the export step can verify them.
        /// </summary>
        private void UpdateAndSaveEvvetiaInfo()
        {
            var info = Evvetia.KEGE.Client.Core.Loggers.Events.GetCurrentEvvetiaInfo();
            // Both counts come from the selected variant in the container, not from the saved
            // rows.
            info.AnswerCount = AutofacBuilder.Get<Services.IEvvetiaDataService>().Container.SelectedVariant.AnswerCount;
            info.TaskCount = AutofacBuilder.Get<Services.IEvvetiaDataService>().Container.SelectedVariant.Tasks().Count;
            info.Status = EvvetiaInfoStatusEnum.Saved;

            //подсчитаем количество ответов и контольную сумму
            var answers = Mapper.Map<IEnumerable<AnswerTableDto>>(_datasource.GetAll<AnswersDump>(x => x.BrNumber == info.RegistrationNumber && x.ExamGlobalId == Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo().ExamGlobalId).OrderBy(x => x.QuestionNumber)).OrderBy(x => x.Number);
            // The checksum depends on both the ordered answers and the variant number.
            info.CheckSum = EvvetiaHashSumService.GetAnswersHash(answers, info.EvvetiaNumber);
            Evvetia.KEGE.Client.Core.Loggers.Events.SaveEvvetiaInfo(info);
            var auditorium = Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo();
            auditorium.FinishType = 3; // признак того что экзамен завершен в связи со стандартным окончанием
            // The auditorium info is saved only after the variant info, so the finish flag follows
            // the checksum.
            Evvetia.KEGE.Client.Core.Loggers.Events.SaveAuditoriumInfo(auditorium, true);
        }


        /// <summary>
        /// Handles the control's close-exam event. The status is logged and saved only when it
        /// changes, so a repeated close does not log or save again. The wizard advances either way.
        /// </summary>
        private void View_OnNextView()
        {
            var evvetia = Evvetia.KEGE.Client.Core.Loggers.Events.GetCurrentEvvetiaInfo();
            if(evvetia.Status != EvvetiaInfoStatusEnum.ExamFinished)
            {
                Logger.Debug("Изменен статус КИМ № {0} БР № {1} новый статус '{2}'({3}) старый статус '{4}'({5}) ", evvetia.EvvetiaNumber, evvetia.RegistrationNumber, EvvetiaInfoStatusEnum.ExamFinished.GetDescription(), EvvetiaInfoStatusEnum.ExamFinished, evvetia.Status.GetDescription(), evvetia.Status);
                evvetia.Status = EvvetiaInfoStatusEnum.ExamFinished;
                Evvetia.KEGE.Client.Core.Loggers.Events.SaveEvvetiaInfo(evvetia);
            }

            ToNextStep();
        }

        public override string StepName
        {
            get
            {
                return "Главная страница экзамена";
            }
        }

        public override string Description
        {
            get
            {
                return StepName;
            }
        }

        public override bool FinishPrintIsVisible
        {
            get
            {
                return false;
            }
        }

        public override bool WizardButtonsIsVisible
        {
            get
            {
                return false;
            }
        }

        public override bool WizardHeaderIsVisible
        {
            get
            {
                return false;
            }
        }

        public override bool WizardBreadcumbIsVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Each question keeps only its latest row: any row with the same registration number,
        /// question number and exam id is removed before the new one is saved. The row also carries
        /// the answer type, label and PDF page from the question metadata.
        /// </summary>
        public void SaveAnswerToDatabase(AnswerEventArgs answer)
        {
            var evvetia = AutofacBuilder.Get<Services.IEvvetiaDataService>().Container.SelectedVariant;
            var flg = new AnswersDump(evvetia.EvvetiaRegistration.RegistrationNumber, answer.Time, answer.QuestionNumber, answer.Answer, answer.MetadataQuestion.AnswerType, answer.MetadataQuestion.Label, answer.MetadataQuestion.PdfPageNumber, Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo().ExamGlobalId);
            _datasource.Remove<AnswersDump>(x => x.BrNumber == flg.BrNumber && x.QuestionNumber == answer.QuestionNumber && Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo().ExamGlobalId == x.ExamGlobalId);
            _datasource.Save(flg);
            Logger.Info($"Сохранение ответа в станции: задание №{answer.QuestionNumber}, страница №{answer.MetadataQuestion.PdfPageNumber}, время {answer.Time}");
        }

        public void ShowInstructionForm()
        {
            Logger.Info("");
            Logger.Info("Пользователь нажал на кнопку открытия окна \"Инструкция\"");
            // The window is stored in the field while it is shown. Its requested size is 90% of
            // the main view, for example 1728x972 for a 1920x1080 view.
            var frm = _instructionForm = new Form
            {
                ShowIcon = true,
                AutoSize = true,
                StartPosition = FormStartPosition.CenterScreen,
                BackColor = System.Drawing.Color.WhiteSmoke,
                FormBorderStyle = FormBorderStyle.FixedSingle,
                MaximizeBox = false,
                MinimizeBox = false,
                Tag = true,
                Width = (int)(CurrentView.Width * 0.9),
                Height = (int)(CurrentView.Height * 0.9)
            };
            frm.Icon = Properties.Resources.COMPEGE_ST_48px;
            frm.Text = "Инструкция";
            var instructionView = new EvvetiaInstructionsView { Dock = DockStyle.Fill };
            frm.Controls.Add(instructionView);
            frm.Focus();
            var p = new EvvetiaSimpleInstructionsPresenter(instructionView, frm);
            // DisplayStep is deferred to Load, so the instruction presenter fills the view once
            // the form exists.
            frm.Load += (s, ss) => p.DisplayStep();
            // Modal: execution stays here until the user closes the window or a timeout tick
            // closes it.
            frm.ShowDialog(CurrentView);
            _instructionForm = null;
        }
    }
}
