/*
 * Base user control for wizard steps. It owns a WorkerProcessor whose start, cancel and complete
 * events disable the shared navigation buttons and then enable them again, marking the step
 * completed from ValidateForm. The header, buttons, breadcrumb and link controls are handed in
 * through the Setup methods and kept only as references. It also runs the close flow: a
 * confirmation, then cleanup and the OnClosing hook, or a password prompt before the hosting form
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Common.Extensions;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Helper;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;

namespace Evvetia.KEGE.Client.Wizard.View
{
    public partial class WizardViewBase : UserControl, IWizardView
    {
        /// <summary>
        /// Both events start with an empty handler, so raising them needs no null check.
        /// </summary>
        public event Action<IWizardStep> OnSwitchToStep = (s) => { };

        public event Action OnViewLoad = () => { };

        public WizardViewBase()
        {
            InitializeComponent();
            // In the designer no processor is created, so Processor stays null there.
            if (DesignTimeHelper.IsInDesignMode)
                return;
            ProcessorInitialize();
        }

        /// <summary>
        /// Обработчик
        /// </summary>
        protected WorkerProcessor Processor { get; set; }

        /// <summary>
        /// Each call makes a fresh processor and attaches the three handlers to it; the constructor
        /// and BreakProcess both rely on this.
        /// </summary>
        private void ProcessorInitialize()
        {
            Processor = new WorkerProcessor();
            Processor.OnStart += StartProcess;
            Processor.OnCancel += CancelProcess;
            Processor.OnComplete += CompleteProcess;
        }

        /// <summary>
        /// Прерывает процесс
        /// </summary>
        public void BreakProcess()
        {
            // The running work is stopped first, then a new processor is created, so the next run
            // starts on a new instance with its handlers attached.
            if (Processor.InProgress) Processor.BreakProcess();
            ProcessorInitialize();
        }

        public void ToStep(IWizardStep step)
        {
            // Only raises the event; the subscriber performs the actual switch.
            OnSwitchToStep(step);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // base.OnLoad runs first, so the standard Load event fires before OnViewLoad.
            OnViewLoad();
        }

        public void ShowErrorMessage(string message, string caption)
        {
            this.DoInvoke(() =>
                MessageBox.Show(
                    this,
                    message,
                    caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error)
            );
        }

        public void SetTitle(string text)
        {
            // ParentForm is null until the control sits on a form; in that case, or when the form
            // is disposed, the title is left unchanged.
            if (ParentForm != null && !ParentForm.IsDisposed)
            {
                ParentForm.Text = text;
            }
        }

        public void SetBackColor(Color color)
        {
            if (ParentForm != null && !ParentForm.IsDisposed)
            {
                ParentForm.BackColor = color;
            }
        }

        public UserControl ViewControl
        {
            get { return this; }
        }

        /// <summary>
        /// The default accepts everything. EndProcess calls this with showMessages false and passes
        /// the result to SetStepCompleted.
        /// </summary>
        public virtual bool ValidateForm(bool showMessages)
        {
            return true;
        }

        public virtual void SetStepCompleted(bool completed)
        {
            // With no buttons control attached, the completed state is ignored.
            if(WizardButtonsControl != null)
                WizardButtonsControl.SetNextGreen(completed);
        }

        #region > WizardControls <

        /// <summary>
        /// Установка элемента заголовка экрана
        /// </summary>
        protected WizardHeader WizardHeaderControl { get; set; }

        /// <summary>
        /// Установка элемента кнопок навигации
        /// </summary>
        protected ButtonsControl WizardButtonsControl { get; set; }

        /// <summary>
        /// Установка элемента навигации по шагам
        /// </summary>
        protected Breadcrumb WizardBreadcrumbControl { get; set; }

        /// <summary>
        /// Установка ссылки на линк
        /// </summary>
        protected LinkLabel WizardSettingsControl { get; set; }

        /// <summary>
        /// Enabled and disabled through DisableWizardPrintComplete.
        /// </summary>
        protected LinkLabel WizardPrintCompleteControl { get; set; }

        /// <summary>
        /// Связывает компонент заголовка с обработчиком
        /// </summary>
        public void SetupHeaderControl(WizardHeader ctrl)
        {
            // The Setup methods only store the reference; until they are called the properties are
            // null, and the Disable methods then do nothing.
            WizardHeaderControl = ctrl;
        }

        /// <summary>
        /// Связывает компонент кнопок навигации с обработчиком
        /// </summary>
        public void SetupButtonsControl(ButtonsControl ctrl)
        {
            WizardButtonsControl = ctrl;
        }

        /// <summary>
        /// Связывает компонент навигации по шагам с обработчиком
        /// </summary>
        public void SetupBreadcumbControl(Breadcrumb ctrl)
        {
            WizardBreadcrumbControl = ctrl;
        }

        public void SetupWizardSettingsControl(LinkLabel ctrl)
        {
            WizardSettingsControl = ctrl;
        }

        public void SetupWizardPrintCompleteControl(LinkLabel ctrl)
        {
            WizardPrintCompleteControl = ctrl;
        }

        public void DisableWizardSettings(bool disable)
        {
            if (WizardSettingsControl != null)
            {
                WizardSettingsControl.Enabled = !disable;
            }
        }

        public void DisableWizardPrintComplete(bool disable)
        {
            if (WizardPrintCompleteControl != null)
            {
                WizardPrintCompleteControl.Enabled = !disable;
            }
        }

        #endregion

        /// <summary>
        /// Обработчик изменения размеров
        /// </summary>
        public virtual void SizeChanged()
        {
        }

        /// <summary>
        /// Завершение работы формы
        /// </summary>
        public bool TryToClose()
        {
            // Stays false unless the user confirms; a disposed control also returns false.
            bool result = false;
            this.DoInvoke(() =>
            {
                if (!IsDisposed)
                {
                    DialogResult dialogResult = DialogResult.OK;
                    // While work is running, the user is asked to break it off; otherwise the
                    // CloseForm dialog decides.
                    if (Processor.InProgress)
                    {
                        dialogResult = MessageBox.Show(
                            this,
                            @"Вы действительно хотите прервать текущий процесс и выйти?",
                            @"Завершение работы",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Information
                        );
                        if (dialogResult == DialogResult.OK)
                        {
                            // Unlike BreakProcess, no new processor is created here.
                            Processor.BreakProcess();
                        }
                    }
                    else
                    {
                        dialogResult = new Dialogs.CloseForm().ShowDialog();
                    }
                    if (dialogResult == DialogResult.OK)
                    {
                        // Temporary files are cleared only when Loggers.Events.IsInternet()
                        // returns true; OnClosing runs in either case before true is returned.
                        if (Core.Loggers.Events.IsInternet())
                            Evvetia.KEGE.Client.Common.FullPackageManager.ClearTemp();
                        OnClosing();

                        result = true;
                    }
                }
            }
            );
            return result;
        }

        /// <summary>
        /// Завершение и закрытие конкретной формы
        /// </summary>
        public void CloseApplication()
        {
            // The password is read from the configurator by the lambda when the input form calls
            // it, not when this line runs.
            var authorization = new Dialogs.MVP.AuthorizationPresenter(
                new Dialogs.InputForm(() => Evvetia.Common.AutofacImpl.AutofacBuilder.Get<IConfigurator>().Application.Password));
            // Handlers are attached before Dialog() is called. Success closes the prompt, shows
            // the taskbar again and closes the form that hosts this control.
            authorization.Cancel += authorization.Close;
            authorization.Success += () =>
            {
                authorization.Close();
                Evvetia.Common.Helper.FullScreen.TaskBarShow();
                FindForm().Close();
            };
            authorization.Dialog();
        }

        /// <summary>
        /// Обработчик старта
        /// </summary>
        public virtual void StartProcess()
        {
            // WizardButtonsControl is used without a null check here and in EndProcess, so
            // SetupButtonsControl must run before any processing starts.
            WizardButtonsControl.DisableButtons(true);
        }

        /// <summary>
        /// Обработчик прерывания
        /// </summary>
        public virtual void CancelProcess(WorkerProcessorArg workerProcessorArg)
        {
            // Cancel and completion end the same way; the argument is not used.
            EndProcess();
        }

        /// <summary>
        /// Обработчик завершения
        /// </summary>
        public virtual void CompleteProcess(WorkerProcessorArg workerProcessorArg)
        {
            EndProcess();
        }

        /// <summary>
        /// Обработчик окончания
        /// </summary>
        public virtual void EndProcess()
        {
            // The buttons are enabled again, and the step is marked from a silent validation: an
            // override that returns false leaves the next button not green.
            this.DoInvoke(() =>
            {
                WizardButtonsControl.DisableButtons(false);
                SetStepCompleted(ValidateForm(false));
            }
            );
        }

        /// <summary>
        /// Hook that TryToClose calls after the user confirms, before it returns true.
        /// </summary>
        public virtual void OnClosing() { }

        /// <summary>
        /// Журнал
        /// </summary>
        protected Evvetia.Common.Infrastructure.ILogger Logger
        {
            // Resolved from the container on every access, not cached.
            get { return Evvetia.Common.AutofacImpl.AutofacBuilder.Get<Evvetia.Common.Infrastructure.ILogger>(); }
        }
    }
}
