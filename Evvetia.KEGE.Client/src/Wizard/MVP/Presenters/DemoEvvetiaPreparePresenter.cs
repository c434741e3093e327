/*
 * Runs the wizard step that checks the technical test materials. DisplayStep passes the
 * show-all-pages setting to the view and opens its start screen. From there the view's events
 * choose where the wizard goes next: showing the materials moves to the display step, while
 * completing or failing both lead back to the requirements check.
 */
using System;


using Evvetia.Common.AutofacImpl;

using Evvetia.Common.Extensions;
using Evvetia.Common.Services;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.Common.Infrastructure;
using Evvetia.KEGE.Client.Services;

using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class DemoEvvetiaPreparePresenter : WizardPresenterBase<IDemoEvvetiaPrepareView>
    {
        public override string StepName
        {
            get { return "Проверка технического КИМ"; }
        }

        public override string Description
        {
            get { return "Проверка корректности работы с техническим КИМ"; }
        }

        /// <summary>
        /// Navigation is driven by the view's own events rather than the wizard buttons, so those
        /// buttons are hidden for this step.
        /// </summary>
        public override bool WizardButtonsIsVisible
        {
            get { return false; }
        }

        public override bool SettingsIsVisible
        {
            get { return false; }
        }

        public DemoEvvetiaPreparePresenter(Kege.Datasource.IVoiceDatasourceService datasource, ILogger logger, Type form,
                                   WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            // Handlers are attached once here, so a later DisplayStep only refreshes the view and
            // does not add a second subscription.
            View.OnComplete += View_OnComplete;
            View.OnFailure += View_OnFailure;
            View.OnShowEvvetia += View_OnShowEvvetia;
        }

        public override void DisplayStep()
        {
            // The view gets the TestEvvetiaShowAllPages setting before the start screen appears.
            View.SetupStep(Events.GetAuditoriumInfo().TestEvvetiaShowAllPages);
            View.ShowStart(true);
            
            base.DisplayStep();
        }

        private void View_OnFailure()
        {
            // On failure this returns to the requirements check without recording a result, unlike
            // OnComplete, which records success.
            ToStep(typeof(CheckRequirementsPresenter));
        }

        private void View_OnComplete()
        {
            // Marks the technical test as completed before going back to the requirements check.
            Events.TestEvvetiaShowComplete(true);
            ToStep(typeof (CheckRequirementsPresenter));
        }

        /// <summary>
        /// Leaving for the display step records nothing, so the test result is set only by
        /// OnComplete.
        /// </summary>
        private void View_OnShowEvvetia()
        {
            ToStep(typeof (DemoEvvetiaShowPresenter));
        }
    }
}
