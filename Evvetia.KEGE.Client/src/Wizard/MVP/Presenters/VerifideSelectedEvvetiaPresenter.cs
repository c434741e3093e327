/*
 * Wizard step, shown full screen, where the operator checks the selected variant against the
 * registration number before going on. The wizard's own buttons, header and breadcrumb are hidden,
 * so navigation comes only from the view's OnAllOk and OnPrev events. Confirming marks the current
 * info as verified, queues journal writes on the task pool, saves the info and advances. Going
 * back records TimeStep.Verifide and returns to RegistrationNumberPresenter.
 */
using Autofac;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.MVP.Views;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;
using System;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class VerifideSelectedEvvetiaPresenter : WizardPresenterBase<IVerifideSelectedEvvetiaView>
    {
        public override string StepName { get { return "Учет номера КИМ"; } }
        public override string Description { get { return "Сверьте приведенный номера бланка регистрации и КИМ"; } }

        public override bool FinishPrintIsVisible { get { return false; } }

        public override bool WizardButtonsIsVisible { get { return false; } }
        public override bool WizardHeaderIsVisible { get { return false; } }
        public override bool WizardBreadcumbIsVisible { get { return false; } }
        public override bool ShowInFullScreenMode { get { return true; } }

        public VerifideSelectedEvvetiaPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {

            // Handlers are attached once, in the constructor, so they stay for the presenter's
            // lifetime.
            View.OnAllOk += View_OnAllOk;
            View.OnPrev += View_OnPrev;
        }


        public override void DisplayStep()
        {
            // The view is bound to the selected variant before InitStep and before the base step
            // display runs.
            View.BindData(AutofacBuilder.Get<IEvvetiaDataService>().Container.SelectedVariant);
            View.InitStep();
            base.DisplayStep();
        }

        private void View_OnAllOk()
        {
            // When validation fails, nothing is changed or saved and the wizard stays on this
            // step.
            if (!View.ValidateForm(true))
            {
                return;
            }

            var evvetiaInfo = Events.GetCurrentEvvetiaInfo();
            evvetiaInfo.Verifide = true;
            // Verifide is always set, but a status change is logged and assigned only when the
            // status differs.
            if (evvetiaInfo.Status != EvvetiaInfoStatusEnum.CheckedVerifide)
            {
                Logger.Debug("Изменен статус КИМ № {0} БР № {1} новый статус {2}({3}) старый статус {4}({5}) ", evvetiaInfo.EvvetiaNumber, evvetiaInfo.RegistrationNumber, EvvetiaInfoStatusEnum.CheckedVerifide.GetDescription(", "), EvvetiaInfoStatusEnum.CheckedVerifide, evvetiaInfo.Status.GetDescription(", "), evvetiaInfo.Status);
                evvetiaInfo.Status = EvvetiaInfoStatusEnum.CheckedVerifide;
            }
            // The journal writes run on the task pool, so they can finish after SaveEvvetiaInfo
            // and ToNextStep below.
            TaskPool.WorkItem(() =>
            {
                Datasource.SaveJournalActiveEvvetiaNumber(evvetiaInfo.EvvetiaNumber, evvetiaInfo.RegistrationNumber);
                Datasource.SaveJournal(ActionEnum.AssignStatusActiveEVVETIA.Set(1, Events.GetAuditoriumInfo().ActivationCode));
            });
            Events.SaveEvvetiaInfo(evvetiaInfo);
            ToNextStep();
        }

        private void View_OnPrev()
        {
            // The app step is set before the move, so the configurator already holds
            // TimeStep.Verifide when RegistrationNumberPresenter is shown.
            AutofacBuilder.Get<IConfigurator>().AppStep.Step = TimeStep.Verifide;
            ToStep(typeof(RegistrationNumberPresenter));
        }
    }
}
