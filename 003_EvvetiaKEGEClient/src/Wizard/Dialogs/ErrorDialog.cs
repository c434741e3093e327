using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Ошибка программы. The text can be selected and copied for the hot line.
    /// </summary>
    public class ErrorDialog : Form
    {
        public ErrorDialog(string message)
        {
            Text = "Ошибка";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(520, 260);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Padding = new Padding(12);

            var tbMessage = new TextBox
            {
                Text = message,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                BackColor = Color.White
            };
            var btnClose = new Button
            {
                Text = "Закрыть",
                DialogResult = DialogResult.OK,
                Dock = DockStyle.Bottom,
                Height = 30
            };
            Controls.Add(tbMessage);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }
    }
}
