/*
 * End-of-exam page for one participant. The subject, the KIM and registration form numbers, the
 * checksum of the answers and the answer counter are set from outside through the Set and Show
 * methods. The technician's password is read back through GetPassword. The protocol link and the
 * Continue button only raise OnProtocol and OnNextView. The password field is emptied each time
 * the page is shown or hidden.
 */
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
        private Label lblSubject;
        private Label lblEvvetiaBr;
        private Label lblHash;
        private Label lblCounter;
        private TextBox tbPassword;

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
            // The checksum string is shown exactly as given, with no formatting here.
            lblHash.Text = "Контрольная сумма: " + hashString;
        }

        public void ShowAnswerCounter(int answersCount, int questionsCount)
        {
            // Shown as "answered / total", e.g. 18 of 27 → "Ответов: 18 / 27".
            lblCounter.Text = string.Format("Ответов: {0} / {1}", answersCount, questionsCount);
        }

        public string GetPassword()
        {
            // Returns the raw text, untrimmed and unchecked; any check of the password is left to
            // the code that calls this.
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

        /// <summary>
        /// The link and button handlers are attached to the controls ViewLayout returns. The
        /// password box masks its input with the system password character.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            ViewLayout.Page(this, "HashStoreFormView", "Экзамен закончен");
            lblSubject = ViewLayout.Place(this, new Label(), "lblSubject", 40, 90, 820, 25, 12F);
            lblEvvetiaBr = ViewLayout.Place(this, new Label(), "lblEvvetiaBr", 40, 120, 820, 25, 12F);
            lblHash = ViewLayout.Place(this, new Label(), "lblHash", 40, 160, 820, 25, 12F, null, FontStyle.Bold);
            lblCounter = ViewLayout.Place(this, new Label(), "lblCounter", 40, 190, 820, 25, 12F);
            ViewLayout.Place(this, new LinkLabel(), "lnkProtocol", 40, 225, 820, 25, 11F,
                "Протокол ответов участника").LinkClicked += lnkProtocol_LinkClicked;
            ViewLayout.Place(this, new Label(), "lblPassword", 40, 280, 820, 25, 11F,
                "Для сохранения ответов введите пароль технического специалиста:");
            tbPassword = ViewLayout.Place(this, new TextBox { UseSystemPasswordChar = true }, "tbPassword", 40, 310, 300, 25, 11F);
            ViewLayout.AddButton(this, "btnNext", "Продолжить", 360, 303, btnNext_Click);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
