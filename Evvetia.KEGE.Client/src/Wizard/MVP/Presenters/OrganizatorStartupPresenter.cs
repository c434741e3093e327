/*
 * Starts the organizer workstation as a wizard step. When the view raises OnStart, it sets a
 * started flag on Events, journals the start in the background and advances the wizard. The step
 * counts as complete whenever that flag is set, including when it was set before this step was
 * shown.
 */
using System;
using Evvetia.Common.Infrastructure;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Loggers;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class OrganizatorStartupPresenter : WizardPresenterBase<IOrganizatorStartupView>
    {
        public override string StepName => string.Empty;
        public override string Title => "Запуск АРМ Организатора";
        public override bool WizardBreadcumbIsVisible => false;
        public override bool WizardButtonsIsVisible => false;

        public OrganizatorStartupPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType) : base(datasource, logger, form, wizardType)
        {
            View.OnStart+= StartOrganizatorArm;
        }

        public override bool IsStepCompleted => Events.IsOrganizatorStarted;

        private void StartOrganizatorArm()
        {
            // The flag is set before the journal write is queued and before ToNextStep, so
            // IsStepCompleted is already true when the wizard moves on, whether or not the save
            // has finished.
            Events.IsOrganizatorStarted = true;
            EnvironmentService.AsyncRun(() =>
            {
                Datasource.SaveJournal(LoggerLournalExtensions.Set(Evvetia.Common.Infrastructure.Enums.ActionEnum.OrganizatorStart));
            });
            ToNextStep();
        }
    }
}
