/*
 * Hosts the wizard's steps in one window, with the header, breadcrumb and buttons docked around a
 * content panel that holds the current step's view. The constructor links each step's navigation
 * events and the buttons to ShowStep, using the builder's next and previous controls. On Load it
 * shows the step from StartupStep. ShowStep hides the old view, sets up the shared controls from
 * the new step, shows its view, runs DisplayStep and records the step's full type name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Helper;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;

namespace Evvetia.KEGE.Client.Wizard
{
    /// <summary>
    /// Главное окно станции: заголовок, хлебные крошки, кнопки и панель, в которой показывается
    /// текущий шаг мастера.
    /// </summary>
    public class WizardForm : Form
    {
        /// <summary>
        /// Raised with the full name of a loaded KIM package.
        /// </summary>
        public static event EvvetiaPackageLoaded OnEvvetiaPackageLoaded = (name) => { };

        private readonly WizardHeader _header = new WizardHeader { Dock = DockStyle.Top };
        private readonly Breadcrumb _breadcrumb = new Breadcrumb { Dock = DockStyle.Left };
        private readonly ButtonsControl _buttons = new ButtonsControl { Dock = DockStyle.Bottom };
        private readonly Panel _content = new Panel { Dock = DockStyle.Fill };
        private readonly LinkLabel _settings = new LinkLabel { Visible = false };
        private readonly LinkLabel _printComplete = new LinkLabel { Visible = false };
        private IWizardStep _step;

        public WizardForm()
        {
            Text = "Станция КЕГЭ";
            Icon = Properties.Resources.COMPEGE_ST_48px;
            MinimumSize = new Size(1024, 700);
            WindowState = FormWindowState.Maximized;
            // The Fill panel is added first so it is laid out last and takes the space left by the
            // docked bars.
            Controls.Add(_content);
            Controls.Add(_breadcrumb);
            Controls.Add(_header);
            Controls.Add(_buttons);

            // The owner must be set before anything touches AppManager, which keeps it for good.
            AutofacBuilder.Get<IConfigurator>().Application.Owner = this;

            var steps = WizardStepsBuilder.Instance;
            foreach (var step in steps.WizardSteps)
            {
                step.OnSwitchToStep += ShowStep;
                // A step's own navigation events and the buttons below lead to ShowStep.
                step.OnToNextStep += () => ShowStep(steps.GetNextStepControl());
                step.OnToBackStep += () => ShowStep(steps.GetPreviousStepControl());
            }
            _buttons.OnNext += () =>
            {
                // The step is asked first. A step that routes by itself returns false and keeps
                // control of where to go.
                if (_step.TryToNext()) ShowStep(steps.GetNextStepControl());
            };
            _buttons.OnBack += () =>
            {
                if (_step.TryToBack()) ShowStep(steps.GetPreviousStepControl());
            };
            _buttons.OnClose += Close;
            // Closing is refused only when a step is shown and it declines; before the first step,
            // closing always proceeds.
            FormClosing += (s, e) => e.Cancel = _step != null && !_step.TryToClose();
            Load += (s, e) => ShowStep(StartupStep());
        }

        /// <summary>
        /// The current exam is restored from the store, and with it the step it stood at.
        /// </summary>
        public static IWizardStep StartupStep()
        {
            var exam = Core.Loggers.Events.GetLastAuditoriumInfo();
            if (exam != null)
                Core.Loggers.Events.SaveAuditoriumInfo(exam, false);
            // Type.GetType returns null for a name it cannot resolve. That, like a missing exam or
            // step, falls back to the startup control.
            var stored = exam?.CurrentWizardStep == null ? null : Type.GetType(exam.CurrentWizardStep);
            // The KIMs are decrypted into memory only: the steps that work on them (registration up
            // to the early finish) start again at the token check, which resumes the exam by its status.
            var steps = WizardStepsBuilder.Instance.WizardSteps.Select(s => s.GetType()).ToList();
            var at = steps.IndexOf(stored);
            // Both bounds are exclusive. For example, with the token check at 3 and the answer
            // agreement at 9, a stored index of 5 resumes at 3, while 3 and 9 stay as they are. An
            // unknown step gives -1 and is left alone.
            if (at > steps.IndexOf(typeof(CheckTokenPresenter)) && at < steps.IndexOf(typeof(AgreeAnswersPresenter)))
                stored = typeof(CheckTokenPresenter);
            return stored != null
                ? WizardStepsBuilder.Instance.GetControl(stored)
                : WizardStepsBuilder.Instance.GetStartupControl();
        }

        public void ShowStep(IWizardStep step)
        {
            // Showing the same step again keeps its view visible.
            if (_step != null && _step != step)
                _step.WizardControl.Visible = false;
            _step = step;
            WizardStepsBuilder.Instance.CurrentStep = step;

            step.SetupHeaderControl(_header);
            step.SetupButtonsControl(_buttons);
            step.SetupBreadcumbControl(_breadcrumb);
            step.WizardControl.SetupWizardSettingsControl(_settings);
            step.WizardControl.SetupWizardPrintCompleteControl(_printComplete);

            var view = (Control)step.WizardControl;
            view.Dock = DockStyle.Fill;
            // A view is added to the panel only once and reused on later visits.
            if (view.Parent != _content)
                _content.Controls.Add(view);
            view.Visible = true;
            view.BringToFront();

            _header.Visible = step.WizardHeaderIsVisible;
            _breadcrumb.Visible = step.WizardBreadcumbIsVisible;
            _buttons.Visible = step.WizardButtonsIsVisible;
            _breadcrumb.SetSteps(WizardStepsBuilder.Instance.BuildBreadcumb(step));
            BackColor = step.BackColor;
            // Full screen is entered or left on every change, so it holds only while the step asks
            // for it.
            if (step.ShowInFullScreenMode)
                FullScreen.Enter(this);
            else
                FullScreen.Leave(this);

            // DisplayStep runs after the view is docked, shown and set up.
            step.WizardControl.SizeChanged();
            step.DisplayStep();
            // The step is recorded only after it is displayed.
            Core.Loggers.Events.SaveCurrentWizardStep(step.GetType().FullName);
        }
    }
}
