/*
 * Hosts the ExaminationControl for a test display of a KIM and routes its events. ShowPage sets
 * the working folder and loads the data into the control. Closing the exam records through Events
 * that all pages were shown, then calls OnPreviosWindow. Closing the application is refused with a
 * message, the instruction button opens a modal dialog, and log lines go to Logger.
 */
using Evvetia.Common.AutofacImpl;
using Evvetia.Integrations.EvvetiaInterface;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Kege.ExaminationComponent.Logger;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;

namespace Evvetia.KEGE.Client.Wizard.View.EvvetiaShowEvvetia
{
    public partial class DemoEvvetiaShowView : WizardViewBase, IDemoEvvetiaShowView
    {
        #region Public properties

        /// <summary>
        /// A single settable callback rather than an event, called by
        /// ExaminationControl1_OnCloseExam when set.
        /// </summary>
        public Action OnPreviosWindow { get; set; }

        #endregion Public properties

        #region Constructors

        public DemoEvvetiaShowView()
        {
            InitializeComponent();
            examinationControl1.OnCloseExam += ExaminationControl1_OnCloseExam;
            examinationControl1.OnInstructionShow += ShowInstructionForm;
            examinationControl1.OnCloseApplication += ExaminationControl1_OnCloseApplication;
            examinationControl1.Log += ExaminationControl1_Log;
        }

        /// <summary>
        /// Every message is written at Info whatever its level. An optional blank line comes first,
        /// and any exception follows as an error.
        /// </summary>
        private void ExaminationControl1_Log(LoggerLevel level, string message, Exception exception, bool addEmptyLineBeforeMessage)
        {
            if (addEmptyLineBeforeMessage) Logger.Info("");

            Logger.Info(message);

            if (exception != null)
            {
                Logger.Error(exception, true);
            }
        }

        /// <summary>
        /// The request is only answered with a message box, so the application stays open during
        /// the test display.
        /// </summary>
        private void ExaminationControl1_OnCloseApplication()
        {
            MessageBox.Show(this,
                "Данная функция недоступна во время тестового отображения КИМ.",
                "Внимание",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        public void ShowInstructionForm()
        {
            Logger.Info("");
            Logger.Info("Пользователь нажал на кнопку открытия окна \"Инструкция\"");
            // Starts at 90% of this view's size, truncated: a 937×632 view gives 843×568. AutoSize
            // may still enlarge the dialog to fit its content.
            var form = new Form()
            {
                ShowIcon = true,
                AutoSize = true,
                StartPosition = FormStartPosition.CenterScreen,
                BackColor = System.Drawing.Color.WhiteSmoke,
                FormBorderStyle = FormBorderStyle.FixedSingle,
                MaximizeBox = false,
                MinimizeBox = false,
                Tag = true,
                Width = (int)(Width * 0.9),
                Height = (int)(Height * 0.9)
            };
            form.Icon = global::Evvetia.KEGE.Client.Properties.Resources.COMPEGE_ST_48px;
            form.Text = "Инструкция";
            var instructionsView = new EvvetiaInstructionsView();
            instructionsView.Dock = DockStyle.Fill;
            form.Controls.Add(instructionsView);
            form.Focus();
            var instructionPresenter = new EvvetiaSimpleInstructionsPresenter(instructionsView, form);
            // The presenter fills the instructions only when the form loads, once ShowDialog
            // starts showing it.
            form.Load += (s, ss) =>
            {
                instructionPresenter.DisplayStep();
            };

            form.ShowDialog(this);
        }

        private void ExaminationControl1_OnCloseExam()
        {
            // The display check is recorded as having reached all pages before OnPreviosWindow is
            // called.
            Client.Core.Loggers.Events.TestEvvetiaShowAllPages(true);
            OnPreviosWindow?.Invoke();
        }

        #endregion Constructors

        #region IDemoEvvetiaShowView implementation

        public void ShowPage(IEvvetiaData demokim, string workingDir)
        {
            // The working folder is set before InitView receives the data.
            examinationControl1.WorkingDir = workingDir;
            examinationControl1.InitView(demokim, 0);
        }

        #endregion IDemoEvvetiaShowView implementation
    }
}
