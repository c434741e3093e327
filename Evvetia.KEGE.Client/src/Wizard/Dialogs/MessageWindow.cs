using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Окно сообщения об ошибке. With enable false the close button is disabled, so the window
    /// stays until the program closes it.
    /// </summary>
    public class MessageWindow : Form, IMessageError
    {
        private readonly Label _lblMessage;

        public MessageWindow(bool enable)
        {
            DialogLayout.Frame(this, string.Empty, 460, 170, true);
            ControlBox = enable;

            _lblMessage = new Label
            {
                Location = new Point(20, 20),
                Size = new Size(420, 95)
            };
            var btnOk = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                Enabled = enable,
                Location = new Point(340, 125),
                Size = new Size(100, 30)
            };
            Controls.Add(_lblMessage);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        public void ShowMessage(string caption, string message)
        {
            Text = caption;
            _lblMessage.Text = message;
            ShowDialog(Form.ActiveForm);
        }
    }
}
