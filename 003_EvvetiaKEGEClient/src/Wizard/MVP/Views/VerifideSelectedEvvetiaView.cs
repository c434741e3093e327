using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.View;

namespace Evvetia.KEGE.Client.Wizard.MVP.Views
{
    /// <summary>
    /// Учет номера КИМ: the registration form number and the KIM number of the participant, which
    /// the organizer checks and confirms before the participant goes on.
    /// </summary>
    public class VerifideSelectedEvvetiaView : WizardViewBase, IVerifideSelectedEvvetiaView
    {
        private Label lblTitle;
        private Label lblRegistrationNumber;
        private Label lblEvvetiaNumber;
        private CheckBox chkVerified;
        private Button btnPrev;
        private Button btnNext;

        public event Action OnAllOk = () => { };
        public event Action OnPrev = () => { };

        public VerifideSelectedEvvetiaView()
        {
            InitializeComponent();
        }

        public void BindData(EvvetiaDataSelected variant)
        {
            lblRegistrationNumber.Text = "Номер бланка регистрации: " + variant.EvvetiaRegistration.RegistrationNumber;
            lblEvvetiaNumber.Text = "Номер КИМ: " + variant.EvvetiaRegistration.EvvetiaNumber;
        }

        public void InitStep()
        {
            chkVerified.Checked = false;
        }

        /// <summary>
        /// The step is valid once the organizer has ticked the check.
        /// </summary>
        public override bool ValidateForm(bool showMessages)
        {
            if (!chkVerified.Checked && showMessages)
            {
                MessageBox.Show(this, "Подтвердите, что номер бланка регистрации и номер КИМ сверены.", "Учет номера КИМ",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return chkVerified.Checked;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            OnAllOk();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            OnPrev();
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblRegistrationNumber = new Label();
            lblEvvetiaNumber = new Label();
            chkVerified = new CheckBox();
            btnPrev = new Button();
            btnNext = new Button();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new Font("Tahoma", 16F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblTitle.ForeColor = Color.FromArgb(34, 53, 91);
            lblTitle.Location = new Point(40, 40);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(820, 40);
            lblTitle.Text = "Сверьте номер бланка регистрации и номер КИМ";
            // 
            // lblRegistrationNumber
            // 
            lblRegistrationNumber.Font = new Font("Tahoma", 14F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblRegistrationNumber.Location = new Point(40, 110);
            lblRegistrationNumber.Name = "lblRegistrationNumber";
            lblRegistrationNumber.Size = new Size(820, 30);
            // 
            // lblEvvetiaNumber
            // 
            lblEvvetiaNumber.Font = new Font("Tahoma", 14F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblEvvetiaNumber.Location = new Point(40, 150);
            lblEvvetiaNumber.Name = "lblEvvetiaNumber";
            lblEvvetiaNumber.Size = new Size(820, 30);
            // 
            // chkVerified
            // 
            chkVerified.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            chkVerified.Location = new Point(40, 210);
            chkVerified.Name = "chkVerified";
            chkVerified.Size = new Size(820, 30);
            chkVerified.Text = "Номер бланка регистрации и номер КИМ сверены";
            // 
            // btnPrev
            // 
            btnPrev.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnPrev.Location = new Point(40, 270);
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new Size(200, 40);
            btnPrev.Text = "< Назад";
            btnPrev.UseVisualStyleBackColor = true;
            btnPrev.Click += btnPrev_Click;
            // 
            // btnNext
            // 
            btnNext.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnNext.Location = new Point(260, 270);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(200, 40);
            btnNext.Text = "Продолжить";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // VerifideSelectedEvvetiaView
            // 
            BackColor = Color.FromArgb(242, 242, 242);
            Controls.Add(lblTitle);
            Controls.Add(lblRegistrationNumber);
            Controls.Add(lblEvvetiaNumber);
            Controls.Add(chkVerified);
            Controls.Add(btnPrev);
            Controls.Add(btnNext);
            Name = "VerifideSelectedEvvetiaView";
            Size = new Size(900, 600);
            ResumeLayout(false);
        }
    }
}
