/*
 * Shows the end-of-exam answer review screen. A presenter fills the labels and the answer grid
 * through the setter methods, and listens for OnNextView and OnNotAgree. The agreement state is
 * kept in btAgree.Tag as "0" or "1". SetAgree and clicks on the agree button change it, and
 * BuildButton redraws both buttons from it. btNext raises OnNextView only while the tag is "1",
 * and the link asks for confirmation before raising OnNotAgree.
 */
using Evvetia.KEGE.Client.Properties;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.View
{
    public partial class AgreeAnswersView : WizardViewBase, IAgreeAnswersView
    {
        public event Action OnNextView;
        public event Action OnNotAgree;

        public AgreeAnswersView()
        {
            InitializeComponent();
        }

        public void SetEvvetiaBr(string evvetiaNumber, string brNumber)
        {
            label_KIMBR.Text = string.Format("КИМ № {0}  БР № {1}", evvetiaNumber, brNumber);
        }

        public void ShowAnswersHash(string hashString)
        {
            label_HashValue.Text = "Контрольная сумма: " + hashString;
        }

        public void ShowAnswerCounter(int answersCount, int questionsCount)
        {
            label_AnswerCounterV.Text = string.Format("{0} / {1}", answersCount, questionsCount);
        }

        public void SetAnswers(IEnumerable<AnswerTableDto> answers)
        {
            answerTableControl1.BindGrid(answers);
        }

        public void SetAgree(bool agree)
        {
            // Going through BuildButton keeps the agree icon and the Next button colour in step
            // with the new state.
            btAgree.Tag = agree ? "1" : "0";
            BuildButton();
        }


        private void button1_Click(object sender, EventArgs e)
        {
            if (btAgree.Tag == "0")
            {
                btAgree.Tag = "1";
            }
            else
            {
                btAgree.Tag = "0";
            }
            BuildButton();
        }

        private void BuildButton()
        {
            btAgree.Image = btAgree.Tag == "0" ? Resources.ok1_24 : Resources.OK2_24;
            // btNext stays enabled. Its silver text only signals that btNext_Click will do nothing
            // until the same tag reads "1".
            btNext.ForeColor = btAgree.Tag == "1" ? System.Drawing.Color.FromArgb(34, 53, 91) : System.Drawing.Color.Silver;
            btNext.Invalidate();
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            if (btAgree.Tag == "1")
            {
                OnNextView?.Invoke();
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Cancel leaves the view unchanged, and only OK raises OnNotAgree.
            if (MessageBox.Show(this, "В случае отсутствия участника для завершения экзамена необходимо пригласить технического специалиста. Продолжить?", "Внимание", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                OnNotAgree?.Invoke();
            }
        }
    }
}
