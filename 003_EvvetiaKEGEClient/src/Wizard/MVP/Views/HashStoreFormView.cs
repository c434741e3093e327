using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.View;

namespace Evvetia.KEGE.Client.Wizard.MVP.Views
{
    /// <summary>
    /// Экзамен закончен: the checksum of the participant's answers, a link to the protocol and the
    /// technician's password that unlocks saving the results.
    /// </summary>
    public class HashStoreFormView : WizardViewBase, IHashStoreForm
    {
        private Label lblTitle;
        private Label lblSubject;
        private Label lblEvvetiaBr;
        private Label lblHash;
        private Label lblCounter;
        private LinkLabel lnkProtocol;
        private Label lblPassword;
        private TextBox tbPassword;
        private Button btnNext;

        public event Action OnNextView = () => { };
        public event Action OnProtocol = () => { };

        public HashStoreFormView()
        {
            InitializeComponent();
            // A password typed for an earlier participant is not kept.
            VisibleChanged += (s, e) => tbPassword.Text = string.Empty;
        }

        public void SetEvvetiaBr(string evvetiaNumber, string brNumber)
        {
            lblEvvetiaBr.Text = string.Format("КИМ № {0}  БР № {1}", evvetiaNumber, brNumber);
        }

        public void SetSubject(string subjectName)
        {
            lblSubject.Text = subjectName;
        }

        public void ShowAnswersHash(string hashString)
        {
            lblHash.Text = "Контрольная сумма: " + hashString;
        }

        public void ShowAnswerCounter(int answersCount, int questionsCount)
        {
            lblCounter.Text = string.Format("Ответов: {0} / {1}", answersCount, questionsCount);
        }

        public string GetPassword()
        {
            return tbPassword.Text;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            OnNextView();
        }

        private void lnkProtocol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnProtocol();
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            lblSubject = new Label();
            lblEvvetiaBr = new Label();
            lblHash = new Label();
            lblCounter = new Label();
            lnkProtocol = new LinkLabel();
            lblPassword = new Label();
            tbPassword = new TextBox();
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
            lblTitle.Text = "Экзамен закончен";
            // 
            // lblSubject
            // 
            lblSubject.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblSubject.Location = new Point(40, 90);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new Size(820, 25);
            // 
            // lblEvvetiaBr
            // 
            lblEvvetiaBr.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblEvvetiaBr.Location = new Point(40, 120);
            lblEvvetiaBr.Name = "lblEvvetiaBr";
            lblEvvetiaBr.Size = new Size(820, 25);
            // 
            // lblHash
            // 
            lblHash.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblHash.Location = new Point(40, 160);
            lblHash.Name = "lblHash";
            lblHash.Size = new Size(820, 25);
            // 
            // lblCounter
            // 
            lblCounter.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblCounter.Location = new Point(40, 190);
            lblCounter.Name = "lblCounter";
            lblCounter.Size = new Size(820, 25);
            // 
            // lnkProtocol
            // 
            lnkProtocol.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lnkProtocol.Location = new Point(40, 225);
            lnkProtocol.Name = "lnkProtocol";
            lnkProtocol.Size = new Size(820, 25);
            lnkProtocol.Text = "Протокол ответов участника";
            lnkProtocol.LinkClicked += lnkProtocol_LinkClicked;
            // 
            // lblPassword
            // 
            lblPassword.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblPassword.Location = new Point(40, 280);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(820, 25);
            lblPassword.Text = "Для сохранения ответов введите пароль технического специалиста:";
            // 
            // tbPassword
            // 
            tbPassword.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            tbPassword.Location = new Point(40, 310);
            tbPassword.Name = "tbPassword";
            tbPassword.Size = new Size(300, 25);
            tbPassword.UseSystemPasswordChar = true;
            // 
            // btnNext
            // 
            btnNext.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, 204);
            btnNext.Location = new Point(360, 303);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(200, 40);
            btnNext.Text = "Продолжить";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // HashStoreFormView
            // 
            BackColor = Color.FromArgb(242, 242, 242);
            Controls.Add(lblTitle);
            Controls.Add(lblSubject);
            Controls.Add(lblEvvetiaBr);
            Controls.Add(lblHash);
            Controls.Add(lblCounter);
            Controls.Add(lnkProtocol);
            Controls.Add(lblPassword);
            Controls.Add(tbPassword);
            Controls.Add(btnNext);
            Name = "HashStoreFormView";
            Size = new Size(900, 600);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
