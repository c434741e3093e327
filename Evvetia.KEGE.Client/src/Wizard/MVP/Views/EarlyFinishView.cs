/*
 * Summary page for finishing the exam early. InitData fills the answered/total counter and the
 * remaining time from the selected variant. SetAnswers and SetEvvetiaBr fill the answer table and
 * the KIM and registration form line. EarlyFinishShowRemainingTime can be called again on its own
 * to refresh the time. The two buttons only raise OnPrev or OnNextView, and the subscriber decides
 * what follows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.View;

namespace Evvetia.KEGE.Client.Wizard.MVP.Views
{
    /// <summary>
    /// Досрочное завершение экзамена: the participant's answers and the time left, with the
    /// choice to go back to the tasks or to finish.
    /// </summary>
    public class EarlyFinishView : WizardViewBase, IEarlyFinish
    {
        private Panel pnlTop;
        private Label lblTitle;
        private Label lblEvvetiaBr;
        private Label lblCounter;
        private Label lblRemainingTime;
        private AnswerTableControl answerTable;
        private Panel pnlButtons;
        private Button btnPrev;
        private Button btnFinish;

        /// <summary>
        /// Empty default delegates let the click handlers raise these with no null check.
        /// </summary>
        public event Action OnNextView = () => { };
        public event Action OnPrev = () => { };

        public EarlyFinishView()
        {
            InitializeComponent();
        }

        public void InitData(EvvetiaDataSelected variant)
        {
            lblCounter.Text = string.Format("Ответов: {0} / {1}", variant.AnswerCount, variant.TasksCount);
            // Uses the same method that later refreshes the time, so the first display and later
            // updates share one format.
            EarlyFinishShowRemainingTime(variant.RemainingTime);
        }

        public void SetAnswers(IEnumerable<AnswerTableDto> answers)
        {
            answerTable.BindGrid(answers);
        }

        public void SetEvvetiaBr(string evvetiaNumber, string brNumber)
        {
            lblEvvetiaBr.Text = string.Format("КИМ № {0}  БР № {1}", evvetiaNumber, brNumber);
        }

        public void EarlyFinishShowRemainingTime(int remainingTime)
        {
            // Negative values are clamped to zero, so an overrun shows "0:00" rather than a
            // negative span; e.g. 95 → "1:35", −3 → "0:00".
            lblRemainingTime.Text = "Оставшееся время: " + TimeSpan.FromMinutes(Math.Max(remainingTime, 0)).ToString(@"h\:mm");
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            OnNextView();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            OnPrev();
        }

        /// <summary>
        /// answerTable is added before the two docked panels because WinForms docks from the
        /// last-added control back. pnlButtons takes the bottom strip and pnlTop the top one, and
        /// the fill-docked table gets only the space between them.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTop = new Panel();
            lblTitle = new Label();
            lblEvvetiaBr = new Label();
            lblCounter = new Label();
            lblRemainingTime = new Label();
            answerTable = new AnswerTableControl();
            pnlButtons = new Panel();
            btnPrev = new Button();
            btnFinish = new Button();
            pnlTop.SuspendLayout();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new Font("Tahoma", 16F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblTitle.ForeColor = Color.FromArgb(34, 53, 91);
            lblTitle.Location = new Point(20, 15);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(860, 35);
            lblTitle.Text = "Досрочное завершение экзамена";
            // 
            // lblEvvetiaBr
            // 
            lblEvvetiaBr.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblEvvetiaBr.Location = new Point(20, 55);
            lblEvvetiaBr.Name = "lblEvvetiaBr";
            lblEvvetiaBr.Size = new Size(420, 25);
            // 
            // lblCounter
            // 
            lblCounter.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblCounter.Location = new Point(450, 55);
            lblCounter.Name = "lblCounter";
            lblCounter.Size = new Size(200, 25);
            // 
            // lblRemainingTime
            // 
            lblRemainingTime.Font = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblRemainingTime.Location = new Point(660, 55);
            lblRemainingTime.Name = "lblRemainingTime";
            lblRemainingTime.Size = new Size(220, 25);
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(lblTitle);
            pnlTop.Controls.Add(lblEvvetiaBr);
            pnlTop.Controls.Add(lblCounter);
            pnlTop.Controls.Add(lblRemainingTime);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(900, 90);
            // 
            // answerTable
            // 
            answerTable.Dock = DockStyle.Fill;
            answerTable.Name = "answerTable";
            ViewLayout.Place(pnlButtons, btnPrev, "btnPrev", 20, 10, 340, 40, 11F, "Вернуться к выполнению заданий").Click += btnPrev_Click;
            btnFinish.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ViewLayout.Place(pnlButtons, btnFinish, "btnFinish", 620, 10, 260, 40, 11F, "Завершить экзамен").Click += btnFinish_Click;
            // 
            // pnlButtons
            // 
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(900, 60);
            // 
            // EarlyFinishView
            // 
            BackColor = Color.FromArgb(242, 242, 242);
            Controls.Add(answerTable);
            Controls.Add(pnlTop);
            Controls.Add(pnlButtons);
            Name = "EarlyFinishView";
            Size = new Size(900, 600);
            pnlTop.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
