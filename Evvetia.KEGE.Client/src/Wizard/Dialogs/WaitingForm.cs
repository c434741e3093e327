using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Окно ожидания на время долгой операции. Run shows it, modally when asked; Hide or Close
    /// from the work's completion takes it away and ends a modal Run. With showLock the window
    /// stays above every other window.
    /// </summary>
    public class WaitingForm : Form
    {
        private readonly Label _lblTitle;
        private readonly Label _lblMessage;

        public WaitingForm(bool showLock)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = showLock;
            ClientSize = new Size(420, 110);
            BackColor = Color.White;
            Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 204);

            _lblTitle = new Label
            {
                Location = new Point(20, 15),
                Size = new Size(380, 22),
                Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 204)
            };
            _lblMessage = new Label
            {
                Location = new Point(20, 40),
                Size = new Size(380, 20)
            };
            var progress = new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                Location = new Point(20, 70),
                Size = new Size(380, 18)
            };
            Controls.Add(_lblTitle);
            Controls.Add(_lblMessage);
            Controls.Add(progress);
        }

        /// <summary>
        /// Shows the window without waiting for it.
        /// </summary>
        public void Run(IWin32Window owner, string title)
        {
            Run(owner, title, false);
        }

        /// <summary>
        /// With modal true, returns only once the window is hidden or closed.
        /// </summary>
        public void Run(IWin32Window owner, string title, bool modal)
        {
            Run(owner, title, string.Empty, modal, TopMost);
        }

        public void Run(IWin32Window owner, string title, string message, bool modal, bool topMost)
        {
            if (IsDisposed)
            {
                return;
            }
            _lblTitle.Text = title;
            _lblMessage.Text = message;
            TopMost = topMost;
            var ownerForm = (owner as Control)?.FindForm() ?? owner as Form;
            if (modal)
            {
                ShowDialog(ownerForm);
            }
            else
            {
                Show(ownerForm);
            }
        }

        /// <summary>
        /// Hiding a modal window ends its Run.
        /// </summary>
        public new void Hide()
        {
            if (Modal)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                base.Hide();
            }
        }
    }
}
