/*
 * Shows the candidate's answers before the exam is finally finished, along with the remaining time
 * reported by the examination timer. DisplayStep loads the last EvvetiaInfo and the selected
 * variant. It then loads the AnswersDump rows for the record's registration number and the
 * auditorium's exam id, maps them to AnswerTableDto, stores a checksum of them and saves the
 * record. Moving forward sets the exam stage, sets FinishType to 2 and then stores the answer and
 * task counts with status ExamStartProtocolReady. CheckTokenPresenter later resumes that status at
 * AgreeAnswersPresenter. Going back returns to ExaminationPresenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evvetia.Common.AutofacImpl;

using Evvetia.Common.Services;
using Evvetia.Common.Extensions;
using Evvetia.Kege.Datasource.Data;

using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.Common.Infrastructure;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Controls;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;

using AutoMapper;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Loggers;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    /// <summary>
    /// Страница просмотра ответов перед окончательным завершением экзамена
    /// </summary>
    public class EarlyFinishPresenter : WizardPresenterBase<IEarlyFinish>
    {
        public EarlyFinishPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form,
                                   WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            View.OnNextView += View_NextView;
            View.OnPrev += View_OnPrev;
            // Each timer tick passes the remaining time straight to the view.
            OnExaminationTimerTick += EarlyFinishPresenter_TimeCheck;
        }

        public void EarlyFinishPresenter_TimeCheck(int remainingTime)
        {
            View.EarlyFinishShowRemainingTime(remainingTime);
        }

        private void UpdateAndSaveEvvetiaInfo()
        {
            // Answer and task counts are taken from the variant currently selected in the
            // container.
            var info = Events.GetCurrentEvvetiaInfo();

                info.AnswerCount = AutofacBuilder.Get<IEvvetiaDataService>().Container.SelectedVariant.AnswerCount;
                info.TaskCount = AutofacBuilder.Get<IEvvetiaDataService>().Container.SelectedVariant.Tasks().Count;

            // Setting ExamStartProtocolReady means CheckTokenPresenter.StartExam will send a
            // restarted session to answer agreement.
            info.Status = EvvetiaInfoStatusEnum.ExamStartProtocolReady;
            Events.SaveEvvetiaInfo(info);
        }

        public override void ToNextStep()
        {
            // The record is updated and saved before the base class moves to the next step.
            UpdateAndSaveEvvetiaInfo();

            base.ToNextStep();
        }

        public override string StepName
        {
            get { return "Досрочное завершение экзамена"; }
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

        public override void DisplayStep()
        {
            // The record fetched here receives the checksum and is saved again on every display.
            var evvetiaInfo = Events.GetLastEvvetiaInfo(false);

            View.InitData(AutofacBuilder.Get<IEvvetiaDataService>().Container.SelectedVariant);

            // Only dump rows with this record's registration number and the auditorium's exam id
            // are loaded, ordered first by question number.
            var answers = AutofacBuilder.Get<IVoiceDatasourceService>().GetAll<AnswersDump>(x => x.BrNumber == evvetiaInfo.RegistrationNumber && 
                x.ExamGlobalId == Events.GetAuditoriumInfo().ExamGlobalId).OrderBy(x => x.QuestionNumber);
            // The mapped rows are ordered by Number. The same ordered sequence is hashed and then
            // shown.
            var model = Mapper.Map<IEnumerable<AnswerTableDto>>(answers).OrderBy(x => x.Number);

            // The checksum is computed from the answers ordered by Number plus the EVVETIA number and
            // is saved every time this step is shown.
            evvetiaInfo.CheckSum = EvvetiaHashSumService.GetAnswersHash(model, evvetiaInfo.EvvetiaNumber);
            Events.SaveEvvetiaInfo(evvetiaInfo);
            View.SetAnswers(model);
            View.SetEvvetiaBr(evvetiaInfo.EvvetiaNumber, evvetiaInfo.RegistrationNumber);

            base.DisplayStep();
        }

        private void View_OnPrev()
        {
            ToStep(typeof(ExaminationPresenter));
        }

        private void View_NextView()
        {
            // The stage and the auditorium's FinishType value of 2 are saved before ToNextStep
            // updates the exam record.
            AutofacBuilder.Get<IConfigurator>().StageExam = Configuration.ProcessExam.Exam;
            var info = Events.GetAuditoriumInfo();
            info.FinishType = 2;
            Events.SaveAuditoriumInfo(info);
            ToNextStep();
        }
    }
}
