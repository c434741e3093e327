using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Services;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Подробное описание ошибки: заголовок окна, выделенная строка, перечень и инструкция.
    /// </summary>
    public class MessageErrorForm : Form
    {
        public MessageErrorForm(DataError dataError)
        {
            Text = dataError.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 420);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Padding = new Padding(12);

            var lblRedText = new Label
            {
                Text = dataError.RedText,
                ForeColor = Color.Red,
                Dock = DockStyle.Top,
                Height = 30,
                Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 204)
            };
            var lblHeader = new Label
            {
                Text = dataError.Header,
                Dock = DockStyle.Top,
                Height = 40,
                Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 204)
            };
            var tbText = new TextBox
            {
                Text = dataError.Text,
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
            Controls.Add(tbText);
            Controls.Add(lblHeader);
            Controls.Add(lblRedText);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }
    }
}
