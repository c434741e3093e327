/*
 * Shows the selected variant's title, task count and exam length, and starts the exam only when
 * the code typed in the field matches the activation code held in the auditorium info. A wrong
 * code leaves the page with a warning and the typed text selected. Back raises OnPrev with no
 * check. InitData empties the code field, so each showing starts blank.
 */
using System;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.View;

namespace Evvetia.KEGE.Client.Wizard.MVP.Views
{
    /// <summary>
    /// Активация экзамена: the participant's KIM and the field for the activation code that the
    /// organizer announces in the auditorium. The exam starts only with the station's code.
    /// </summary>
    public class ActivationExamView : WizardViewBase, IActivationExam
    {
        private Label lblEvvetia;
        private Label lblTasks;
        private TextBox tbCode;

        /// <summary>
        /// Both events start as empty delegates, so they can be raised with no null check even when
        /// nothing has subscribed.
        /// </summary>
        public event Action OnStart = () => { };
        public event Action OnPrev = () => { };

        public ActivationExamView()
        {
            InitializeComponent();
        }

        public void InitData(EvvetiaDataSelected variant)
        {
            lblEvvetia.Text = variant.EvvetiaTitle;
            // The duration in minutes is shown as hours and minutes, e.g. 235 → "3:55".
            lblTasks.Text = string.Format("Количество заданий: {0}. Продолжительность экзамена: {1}",
                variant.TasksCount, TimeSpan.FromMinutes(variant.GetDuration()).ToString(@"h\:mm"));
            tbCode.Text = string.Empty;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The expected code is read from the auditorium info at each click, not cached in the
            // view.
            var activationCode = Core.Loggers.Events.GetAuditoriumInfo().ActivationCode;
            // Only the typed text is trimmed, and the comparison is ordinal and case-sensitive;
            // the field accepts at most four characters.
            if (!string.Equals(tbCode.Text.Trim(), activationCode))
            {
                MessageBox.Show(this, "Введен неверный код активации экзамена.", "Активация экзамена",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Selecting the text lets the next keystrokes replace the wrong code.
                tbCode.SelectAll();
                tbCode.Focus();
                return;
            }
            OnStart();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            OnPrev();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ViewLayout.Page(this, "ActivationExamView", "Активация экзамена");
            lblEvvetia = ViewLayout.Place(this, new Label(), "lblEvvetia", 40, 100, 820, 30, 14F);
            lblTasks = ViewLayout.Place(this, new Label(), "lblTasks", 40, 140, 820, 25, 11F);
            ViewLayout.Place(this, new Label(), "lblCode", 40, 190, 820, 25, 11F,
                "Введите код активации экзамена, который сообщит организатор в аудитории:");
            tbCode = ViewLayout.Place(this, new TextBox { MaxLength = 4 }, "tbCode", 40, 220, 120, 33, 16F);
            ViewLayout.AddButton(this, "btnPrev", "< Назад", 40, 280, btnPrev_Click);
            ViewLayout.AddButton(this, "btnStart", "Начать экзамен", 260, 280, btnStart_Click);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
