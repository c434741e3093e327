using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Extension;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using System;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    /// <summary>
    /// This wizard step marks the current EVVETIA as started. It is shown full screen with the wizard
    /// buttons, header and breadcrumb hidden.
    /// </summary>
    public class ActivationExamPresenter : WizardPresenterBase<IActivationExam>
    {
        public ActivationExamPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            View.OnStart += View_OnStart;
            View.OnPrev += View_OnPrev;
        }

        private void View_OnPrev()
        {
            // The application step goes back to Verifide before returning to the
            // registration-number step.
            AutofacBuilder.Get<IConfigurator>().AppStep.Step = TimeStep.Verifide;
            ToStep(typeof(RegistrationNumberPresenter));
        }

        private void View_OnStart()
        {
            EvvetiaInfo evvetia = Events.GetCurrentEvvetiaInfo();
            // The status is changed, logged and saved only once. Repeated starts leave the record
            // and the log unchanged, and so does resuming from the early-finish screen's status: the
            // exam's start time stays.
            if (evvetia.Status != EvvetiaInfoStatusEnum.ExamStarted && evvetia.Status != EvvetiaInfoStatusEnum.ExamFinished)
            {
                Logger.Debug($"Изменен статус КИМ № {evvetia.EvvetiaNumber} БР № {evvetia.RegistrationNumber} новый статус '{EvvetiaInfoStatusEnum.ExamStarted.GetDescription()}'({EvvetiaInfoStatusEnum.ExamStarted}) старый статус '{evvetia.Status.GetDescription()}'({evvetia.Status}) ");
                evvetia.Status = EvvetiaInfoStatusEnum.ExamStarted;
                Events.SaveEvvetiaInfo(evvetia);
            }
            // The exam stage is set on every start, before moving on, so the next step sees the
            // Exam stage.
            AutofacBuilder.Get<IConfigurator>().StageExam = ProcessExam.Exam;
            ToNextStep();
        }

        public override string StepName { get => $"Активация экзамена"; }
        public override string Description { get => StepName; }
        public override bool FinishPrintIsVisible => false;
        public override bool WizardButtonsIsVisible => false;
        public override bool WizardHeaderIsVisible => false;
        public override bool WizardBreadcumbIsVisible => false;
        public override bool ShowInFullScreenMode => true;

        public override void DisplayStep()
        {
            var variant = AutofacBuilder.Get<IEvvetiaDataService>().Container.SelectedVariant;
            View.InitData(variant);
            base.DisplayStep();
        }
    }
}
