/*
 * Rates the audio recording quality as a wizard step, with wizard buttons hidden and settings
 * shown. When the view reports completion, the wizard jumps to the CheckRequirementsPresenter step
 * instead of the next step in order.
 */
using System;
using Evvetia.Common.Infrastructure;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class RecordResultPresenter : WizardPresenterBase<IRecordResultView>
    {
        public override string StepName => "Оценка качества записи";

        public override string Description => "Оценка качества записи аудиооборудования";

        public override bool WizardButtonsIsVisible => false;

        public override bool SettingsIsVisible => true;

        public RecordResultPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType) : base(datasource, logger, form, wizardType)
        {
            View.OnComplete += View_OnComplete;
        }

        private void View_OnComplete()
        {
            ToStep(typeof(CheckRequirementsPresenter));
        }
    }
}
