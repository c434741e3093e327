/*
 * Runs the exam start screen. Pressing Next sets the current EVVETIA to Verified and then advances
 * to the next step in order, whether or not the status changed. The record comes from
 * GetCurrentEvvetiaInfo; a null would throw on the status check, so this step needs a current
 * record. Verified is one of the two statuses RegistrationNumberPresenter turns back into
 * Registrated when a number is entered again.
 */
using System;
using Evvetia.Common.Infrastructure;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    /// <summary>
    /// Exam start screen; pressing Next marks the current EVVETIA Verified before moving on.
    /// </summary>
    public class StartPresenter : WizardPresenterBase<IStartView>
    {
        public StartPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            View.Next += View_Next;
        }

        private void View_Next()
        {
            var evvetia = Events.GetCurrentEvvetiaInfo();
            // Saves only when the status changes, so repeated presses do not rewrite the record.
            if (evvetia.Status != EvvetiaInfoStatusEnum.Verified)
            {
                Logger.Debug("Изменен статус КИМ № {0} БР № {1} новый статус '{2}'({3}) старый статус '{4}'({5}) ", evvetia.EvvetiaNumber, evvetia.RegistrationNumber, EvvetiaInfoStatusEnum.Verified.GetDescription(", "), EvvetiaInfoStatusEnum.Verified, evvetia.Status.GetDescription(", "), evvetia.Status);
                evvetia.Status = EvvetiaInfoStatusEnum.Verified;
                Events.SaveEvvetiaInfo(evvetia);
            }
            // Moves on even when the record was already Verified and nothing was saved.
            ToNextStep();
        }

        public override string StepName => "Начало экзамена";

        public override string Description => "Начало экзамена";

        public override bool FinishPrintIsVisible => false;

        public override bool WizardButtonsIsVisible => false;

        public override bool WizardHeaderIsVisible => false;

        public override bool WizardBreadcumbIsVisible => false;

        /// <summary>
        /// Wizard buttons, header and breadcrumb are hidden, so the view's Next event is the only
        /// path forward this presenter handles.
        /// </summary>
        public override bool ShowInFullScreenMode => true;
    }
}
