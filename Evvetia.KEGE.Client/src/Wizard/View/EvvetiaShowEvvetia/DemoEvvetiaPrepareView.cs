/*
 * Wizard step view that raises OnShowEvvetia, OnFailure and OnComplete from its view, back and
 * done buttons, and lets a subscriber enable the view button, reveal the done button and show a
 * red error text. The read-only rich text box has no scrollbars and is resized to fit its text
 * whenever its size changes, so the auto-scrolling content panel does the scrolling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;

namespace Evvetia.KEGE.Client.Wizard.View.EvvetiaShowEvvetia
{
    public partial class DemoEvvetiaPrepareView : WizardViewBase, IDemoEvvetiaPrepareView
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it with no subscribers does nothing.
        /// </summary>
        public event Action OnFailure = () => { };
        public event Action OnComplete = () => { };
        public event Action OnShowEvvetia = () => { };

        public DemoEvvetiaPrepareView()
        {
            InitializeComponent();
            // Clears the designer placeholder so the error label starts empty.
            lbMessage.Text = "";
        }

        public void SetupStep(bool demoEvvetiaShowAllPages)
        {
            // The done button is hidden in the designer and shows only when this flag is true.
            bt_Next.Visible = demoEvvetiaShowAllPages;
        }

        private void bt_Next_Click(object sender, EventArgs e)
        {
            if (OnComplete != null)
                OnComplete();
        }

        private void btn_Previos_Click(object sender, EventArgs e)
        {
            if (OnFailure != null)
                OnFailure();
        }

        private void btn_ShowEvvetia_Click(object sender, EventArgs e)
        {
            if (OnShowEvvetia != null)
                OnShowEvvetia();
        }

        public void MessageError(string message)
        {
            lbMessage.Visible = true;
            lbMessage.Text = message;
        }

        public void ShowStart(bool flag)
        {
            // The view button starts disabled in the designer; this call is what enables it.
            btnRetry.Enabled = flag;
        }

        public void FontSizeError(string message)
        {
            lbMessage.Visible = true;
            lbMessage.Text = message;
        }

        public void FontNotFoundError(string message)
        {
            lbMessage.Visible = true;
            lbMessage.Text = message;
        }

        #region [ - Event Form - ]

        private void contentRTF_SizeChanged(object sender, EventArgs e)
        {
            // Takes the point just past the last character plus 10 px of padding. If it reaches
            // the box height, the box and its panel grow by the overflow, or by 20 when exactly
            // equal: height 410 and last-character Y 450 grow both by 50. Setting the box size
            // raises this handler again.
            Point posLastChar = this.contentRTF.GetPositionFromCharIndex(this.contentRTF.Text.Length);
            Point posLastCharWithPadding = new Point(posLastChar.X, posLastChar.Y + 10);

            int heightContent = this.contentRTF.Height;

            if (posLastCharWithPadding.Y >= heightContent)
            {
                int difference = posLastCharWithPadding.Y - heightContent > 0 ? posLastCharWithPadding.Y - heightContent : 20;

                pn_Text.Size = new Size(this.pn_Text.Size.Width, this.pn_Text.Size.Height + difference);
                this.contentRTF.Size = new Size(this.contentRTF.Size.Width, this.contentRTF.Height + difference);
            }

            // Uses the height read before any growth, so only one branch runs: height 410 and
            // padded Y 300 give a gap of 110, and both shrink by 95, leaving 15 px.
            if ((heightContent - posLastCharWithPadding.Y) > 15)
            {
                int difference = heightContent - posLastCharWithPadding.Y;

                pn_Text.Size = new Size(this.pn_Text.Size.Width, this.pn_Text.Size.Height - difference + 15);
                this.contentRTF.Size = new Size(this.contentRTF.Size.Width, this.contentRTF.Height - difference + 15);
            }
        }

        #endregion

    }
}
