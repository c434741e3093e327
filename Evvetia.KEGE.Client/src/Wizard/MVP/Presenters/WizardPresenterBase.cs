using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Common.Infrastructure;
using Evvetia.Kege.Datasource;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Enum;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    /// <summary>
    /// The exam timer's listeners. The examination step reports the ticks and any step listens, so
    /// the list is one for all steps.
    /// </summary>
    internal static class ExaminationTimer
    {
        public static Action<int> Tick = (t) => { };
    }

    /// <summary>
    /// Base of every wizard step: holds the step's view and raises the events the main window
    /// follows to change steps. The defaults show the header, breadcrumb and buttons, move on when
    /// the view validates and count the step as done when the view is valid.
    /// </summary>
    public abstract class WizardPresenterBase<TView> : IWizardStep, IPresenter<UserControl>
        where TView : class, IWizardView
    {
        /// <summary>
        /// Makes the view from its type, which must have a constructor without parameters.
        /// </summary>
        protected WizardPresenterBase(IVoiceDatasourceService datasource, ILogger logger, Type form, WizardType wizardType)
            : this(datasource, logger, (TView)Activator.CreateInstance(form), wizardType)
        {
        }

        protected WizardPresenterBase(IVoiceDatasourceService datasource, ILogger logger, TView view, WizardType wizardType)
        {
            Datasource = datasource;
            Logger = logger;
            View = view;
            WizardType = wizardType;
            BackColor = Color.FromArgb(242, 242, 242);
            View.OnViewLoad += OnLoad;
            View.OnSwitchToStep += (step) => OnSwitchToStep(step);
        }

        public event Action<IWizardStep> OnSwitchToStep = (s) => { };
        public event Action OnToNextStep = () => { };
        public event Action OnToBackStep = () => { };

        public event Action<int> OnExaminationTimerTick
        {
            add { ExaminationTimer.Tick += value; }
            remove { ExaminationTimer.Tick -= value; }
        }

        protected TView View { get; }

        public UserControl CurrentView
        {
            get { return View as UserControl; }
        }

        protected IVoiceDatasourceService Datasource { get; }

        protected ILogger Logger { get; }

        public IWizardView WizardControl
        {
            get { return View; }
        }

        public WizardType WizardType { get; set; }

        public Color BackColor { get; set; }

        public Color? LabelColor { get; set; }

        #region Step texts and flags

        public virtual string StepName
        {
            get { return string.Empty; }
        }

        public virtual string Title
        {
            get { return StepName; }
        }

        public virtual string SelectedExamTitle
        {
            get { return Title; }
        }

        public virtual string Description
        {
            get { return string.Empty; }
        }

        public virtual string NextButtonName
        {
            get { return "Далее >"; }
        }

        public virtual bool IsStepCompleted
        {
            get { return View.ValidateForm(false); }
        }

        public virtual bool WizardHeaderIsVisible
        {
            get { return true; }
        }

        public virtual bool WizardBreadcumbIsVisible
        {
            get { return true; }
        }

        public virtual bool WizardButtonsIsVisible
        {
            get { return true; }
        }

        public virtual bool BackButtonIsVisible
        {
            get { return true; }
        }

        public virtual bool HidePanelButton
        {
            get { return false; }
        }

        public virtual bool AudioSettingsIsVisible
        {
            get { return false; }
        }

        public virtual bool ShowInFullScreenMode
        {
            get { return false; }
        }

        public virtual bool ShowSourceType
        {
            get { return true; }
        }

        public virtual bool SettingsIsVisible
        {
            get { return false; }
        }

        public virtual bool FinishPrintIsVisible
        {
            get { return true; }
        }

        #endregion

        #region Step life

        /// <summary>
        /// Runs once the view has loaded, before the step is first displayed.
        /// </summary>
        public virtual void OnLoad()
        {
        }

        /// <summary>
        /// Runs every time the step is shown.
        /// </summary>
        public virtual void DisplayStep()
        {
        }

        public virtual bool TryToNext()
        {
            return View.ValidateForm(true);
        }

        public virtual bool TryToBack()
        {
            return true;
        }

        public bool TryToClose()
        {
            return View.TryToClose();
        }

        public void ValidateStep(bool showMessage)
        {
            View.SetStepCompleted(View.ValidateForm(showMessage));
        }

        public virtual void OnKeyDown(object sender, KeyPressedEventArgs keyEventArgs)
        {
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Jumps straight to the step of the given presenter type.
        /// </summary>
        protected void ToStep(Type step)
        {
            OnSwitchToStep(WizardStepsBuilder.Instance.GetControl(step));
        }

        /// <summary>
        /// Moves on only when TryToNext allows it; a step that routes by itself returns false there.
        /// </summary>
        public virtual void ToNextStep()
        {
            if (TryToNext())
            {
                OnToNextStep();
            }
        }

        public void ToBackStep()
        {
            if (TryToBack())
            {
                OnToBackStep();
            }
        }

        /// <summary>
        /// Passes the remaining exam time to every listener of the exam timer.
        /// </summary>
        protected void ExaminationTimerTick(int remainingTime)
        {
            ExaminationTimer.Tick(remainingTime);
        }

        #endregion

        #region Shared wizard controls

        public void SetupHeaderControl(WizardHeader ctrl)
        {
            ctrl.Title = Title;
            ctrl.Description = Description;
            View.SetupHeaderControl(ctrl);
        }

        public void SetupButtonsControl(ButtonsControl ctrl)
        {
            ctrl.SetNextButtonText(NextButtonName);
            ctrl.HideBackButton(!BackButtonIsVisible);
            ctrl.HidePanelButton(HidePanelButton);
            ctrl.DisableButtons(false);
            View.SetupButtonsControl(ctrl);
        }

        public void SetupBreadcumbControl(Breadcrumb ctrl)
        {
            View.SetupBreadcumbControl(ctrl);
        }

        #endregion
    }
}
