/*
 * Shows the technical test materials full screen, with the wizard buttons, header, breadcrumb,
 * settings and finish-print areas hidden. DisplayStep shows a shared waiting form and starts a
 * WorkerProcessor. The worker asks the view, through DoInvoke, to show a page built from the
 * auditorium's table mode and exam working directory. The worker's OnComplete handler hides the
 * waiting form. Going back returns to DemoEvvetiaPreparePresenter.
 */
using System;

using Evvetia.Common.AutofacImpl;

using Evvetia.Common.Extensions;

using Evvetia.KEGE.Client.Core.Loggers;
using System.Windows.Forms;
using Evvetia.Common.Infrastructure;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class DemoEvvetiaShowPresenter : WizardPresenterBase<IDemoEvvetiaShowView>
    {
        private EvvetiaDemoService service;
        private WorkerProcessor _startupProcessor;

        public override string StepName
        {
            get { return "Проверка технического КИМ"; }
        }

        public override string Description
        {
            get { return "Проверка корректности работы с техническим КИМ"; }
        }

        public override bool SettingsIsVisible
        {
            get { return false; }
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

        public override bool ShowInFullScreenMode {
            get {
                return true;
            }
        }

        /// <summary>
        /// One waiting form is created with the presenter and reused on every display of this step.
        /// </summary>
        private readonly WaitingForm _waiting = new WaitingForm(false);

        public DemoEvvetiaShowPresenter(Kege.Datasource.IVoiceDatasourceService datasource, ILogger logger, Type form,
                                      WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            View.OnPreviosWindow += View_OnPreviosWindow;
        }

        private void View_OnPreviosWindow()
        {
            ToStep(typeof(DemoEvvetiaPreparePresenter));
        }

        public override void DisplayStep()
        {
            // Here the waiting form is shown before the worker is created and started, with the
            // view cast to UserControl as its owner.
            _waiting.Run((UserControl) View, "Подождите, идет чтение КИМ ...");
            _startupProcessor = new WorkerProcessor(_waiting);
            // A new worker and a new OnComplete handler are created on each display, and each
            // handler hides the same _waiting form.
            _startupProcessor.OnComplete += (a) => _waiting.Hide();
            _startupProcessor.RunProcess(PrepareDisplayNextImage);

            // The base step display runs only after the worker has been started.
            base.DisplayStep();
        }

        private void PrepareDisplayNextImage()
        {
            // The view call is wrapped in DoInvoke because this method runs as the worker's
            // process.
            CurrentView.DoInvoke(() =>
            {
                View.ShowPage(new DemoEvvetiaData(Events.GetAuditoriumInfo().TableMode), Events.GetAuditoriumInfo().GetExamWorkingDirectory());
            });
        }
    }
}
