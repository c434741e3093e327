/*
 * Handles the step where the operator reports whether the test materials displayed correctly. Both
 * outcomes journal a CountOfReadAttempts value of 0 on failure or 1 on success through
 * EnvironmentService.AsyncRun. Both then pass the outcome to Events.TestEvvetiaShowComplete and
 * return to CheckRequirementsPresenter, so the two handlers differ only in the values they record.
 */
using System;

using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.Common.Infrastructure;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.Common.Infrastructure.Enums;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class DemoEvvetiaResultPresenter : WizardPresenterBase<IDemoEvvetiaResult>
    {
        public override string StepName
        {
            get { return "Проверка тестового КИМ"; }
        }

        public override string Description
        {
            get { return "Проверка качества отображения и масштабируемости тестового КИМ"; }
        }

        public override bool WizardButtonsIsVisible
        {
            get { return false; }
        }

        public override bool SettingsIsVisible
        {
            get { return true; }
        }

        public DemoEvvetiaResultPresenter(Kege.Datasource.IVoiceDatasourceService datasource, ILogger logger, Type form,
                                      WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            View.OnComplete += View_OnComplete;
            View.OnFailure += View_OnFailure;
        }

        private void View_OnFailure()
        {
            // The journal write starts asynchronously before the result is recorded and the step
            // changes.
            EnvironmentService.AsyncRun(() => Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.CountOfReadAttempts, 0)));

            Events.TestEvvetiaShowComplete(false);
            ToStep(typeof (CheckRequirementsPresenter));
        }

        private void View_OnComplete()
        {
            EnvironmentService.AsyncRun(() => Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.CountOfReadAttempts, 1)));

            Events.TestEvvetiaShowComplete(true);
            ToStep(typeof(CheckRequirementsPresenter));
        }
    }
}
