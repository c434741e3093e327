/*
 * Shows the participant's saved answers, with checksum and counters, and records whether the
 * participant agrees with them. Both outcomes set the last EVVETIA record's status to AnswerSaved,
 * save it and advance the wizard. Agreeing stores the current time in AgreeResult. Declining first
 * passes through a password dialog and then clears AgreeResult. Wizard buttons, header and
 * breadcrumb are hidden, and the step runs full screen.
 */
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Dialogs.MVP;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using System;
using System.Linq;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    class AgreeAnswersPresenter : WizardPresenterBase<IAgreeAnswersView>
    {
        private readonly IConfigurator _configurator;

        public AgreeAnswersPresenter(IVoiceDatasourceService datasource, ILogger logger, IConfigurator configurator,
            Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            _configurator = configurator;
            // OnNextView is handled as agreement and OnNotAgree as refusal; both handlers end in
            // ToNextStep.
            View.OnNextView += View_OnNextView;
            View.OnNotAgree += View_OnNotAgree;
        }

        /// <summary>
        /// Declining agreement needs the application password. Cancel only closes the dialog, and
        /// the EVVETIA record stays unchanged.
        /// </summary>
        void View_OnNotAgree()
        {
            // The form receives the configured application password through a lambda, not as a
            // string passed in directly.
            var authorization = new AuthorizationPresenter(
                new InputForm(() => _configurator.Application.Password));

            authorization.Cancel += authorization.Close;
            // The record is re-read inside the handler, so the refusal is written to the latest
            // EVVETIA record. A null AgreeResult keeps IsStepCompleted false and the agree flag
            // unset on the next display.
            authorization.Success += () =>
            {
                var evvetia = Events.GetLastEvvetiaInfo(false);
                evvetia.Status = EvvetiaInfoStatusEnum.AnswerSaved;
                evvetia.AgreeResult = null;
                Events.SaveEvvetiaInfo(evvetia);
                authorization.Close();
                ToNextStep();
            };
            authorization.Dialog();
        }

        void View_OnNextView()
        {
            var evvetia = Events.GetLastEvvetiaInfo(false);
            evvetia.Status = EvvetiaInfoStatusEnum.AnswerSaved;
            // Agreement is stored as the current local time. A non-null AgreeResult is what both
            // SetAgree and IsStepCompleted test.
            evvetia.AgreeResult = DateTime.Now;
            Events.SaveEvvetiaInfo(evvetia);
            ToNextStep();
        }

        public override void DisplayStep()
        {
            var evvetia = Events.GetLastEvvetiaInfo(false);
            View.SetEvvetiaBr(evvetia.EvvetiaNumber, evvetia.RegistrationNumber);
            View.ShowAnswersHash(evvetia.CheckSum);
            View.ShowAnswerCounter(evvetia.AnswerCount, evvetia.TaskCount);
            // Rows come from AnswersDump for this registration number and the current exam. A row
            // counts as answered when AnswerTimestamp is not -1, and rows are shown ordered by
            // question number.
            var answerTables = AutofacBuilder.Get<IVoiceDatasourceService>()
                .GetAll<AnswersDump>(x => x.BrNumber == evvetia.RegistrationNumber && x.ExamGlobalId == Events.GetAuditoriumInfo().ExamGlobalId)
                .Select(x => new AnswerTableDto() { Answer = x.GetAnswer(), Number = x.QuestionNumber, HasAnswer = x.AnswerTimestamp != -1, Answertype = x.Answertype })
                .OrderBy(x => x.Number);
            View.SetAnswers(answerTables);
            View.SetAgree(evvetia.AgreeResult.HasValue);
            base.DisplayStep();
        }

        public override bool IsStepCompleted
        {
            get
            {
                var evvetia = Events.GetLastEvvetiaInfo(false);
                evvetia.Status = EvvetiaInfoStatusEnum.AnswerSaved;
                // Completion depends only on AgreeResult: true after agreement, false after a
                // refusal or before any choice.
                return evvetia.AgreeResult.HasValue;
            }
        }

        public override string StepName
        {
            get { return "Формирование протокола ответов участника"; }
        }

        public override string SelectedExamTitle
        {
            get { return "Формирование протокола"; }
        }

        public override string Description
        {
            get { return StepName; }
        }

        public override bool FinishPrintIsVisible
        {
            get { return false; }
        }

        public override bool WizardButtonsIsVisible
        {
            get { return false; }
        }

        public override bool WizardHeaderIsVisible
        {
            get { return false; }
        }

        public override bool WizardBreadcumbIsVisible
        {
            get { return false; }
        }

        public override bool ShowInFullScreenMode
        {
            get { return true; }
        }
    }
}
