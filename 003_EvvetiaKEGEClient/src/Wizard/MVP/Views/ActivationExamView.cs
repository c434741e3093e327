using System;
using System.Drawing;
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
        private Label lblTitle;
        private Label lblEvvetia;
        private Label lblTasks;
        private Label lblCode;
        private TextBox tbCode;
        private Button btnPrev;
        private Button btnStart;

        public event Action OnStart = () => { };
        public event Action OnPrev = () => { };

        public ActivationExamView()
        {
            InitializeComponent();
        }

        public void InitData(EvvetiaDataSelected variant)
        {
            lblEvvetia.Text = variant.EvvetiaTitle;
            lblTasks.Text = string.Format("Количество заданий: {0}. Продолжительность экзамена: {1}",
                variant.TasksCount, TimeSpan.FromMinutes(variant.GetDuration()).ToString(@"h\:mm"));
            tbCode.Text = string.Empty;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            var activationCode = Core.Loggers.Events.GetAuditoriumInfo().ActivationCode;
            if (!string.Equals(tbCode.Text.Trim(), activationCode))
            {
                MessageBox.Show(this, "Введен неверный код активации экзамена.", "Активация экзамена",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            lblTitle = new Label();
            lblEvvetia = new Label();
            lblTasks = new Label();
            lblCode = new Label();
            tbCode = new TextBox();
            btnPrev = new Button();
            btnStart = new Button();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new Font("Tahoma", 16F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblTitle.ForeColor = Color.FromArgb(34, 53, 91);
            lblTitle.Location = new Point(40, 40);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(820, 40);
            lblTitle.Text = "Активация экзамена";
            // 
            // lblEvvetia
            // 
            lblEvvetia.Font = new Font("Tahoma", 14F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblEvvetia.Location = new Point(40, 100);
            lblEvvetia.Name = "lblEvvetia";
            lblEvvetia.Size = new Size(820, 30);
            // 
            // lblTasks
            // 
            lblTasks.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblTasks.Location = new Point(40, 140);
            lblTasks.Name = "lblTasks";
            lblTasks.Size = new Size(820, 25);
            // 
            // lblCode
            // 
            lblCode.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblCode.Location = new Point(40, 190);
            lblCode.Name = "lblCode";
            lblCode.Size = new Size(820, 25);
            lblCode.Text = "Введите код активации экзамена, который сообщит организатор в аудитории:";
            // 
            // tbCode
            // 
            tbCode.Font = new Font("Tahoma", 16F, FontStyle.Regular, GraphicsUnit.Point, 204);
            tbCode.Location = new Point(40, 220);
            tbCode.MaxLength = 4;
            tbCode.Name = "tbCode";
            tbCode.Size = new Size(120, 33);
            // 
            // btnPrev
            // 
            btnPrev.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnPrev.Location = new Point(40, 280);
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new Size(200, 40);
            btnPrev.Text = "< Назад";
            btnPrev.UseVisualStyleBackColor = true;
            btnPrev.Click += btnPrev_Click;
            // 
            // btnStart
            // 
            btnStart.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnStart.Location = new Point(260, 280);
            btnStart.Name = "btnStart";
            btnStart.Size = new Size(200, 40);
            btnStart.Text = "Начать экзамен";
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += btnStart_Click;
            // 
            // ActivationExamView
            // 
            BackColor = Color.FromArgb(242, 242, 242);
            Controls.Add(lblTitle);
            Controls.Add(lblEvvetia);
            Controls.Add(lblTasks);
            Controls.Add(lblCode);
            Controls.Add(tbCode);
            Controls.Add(btnPrev);
            Controls.Add(btnStart);
            Name = "ActivationExamView";
            Size = new Size(900, 600);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
