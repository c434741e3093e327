using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Подтверждение завершения работы станции. OK closes the station, Cancel keeps it open.
    /// </summary>
    public class CloseForm : Form
    {
        public CloseForm()
        {
            Text = "Завершение работы";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(420, 130);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);

            var lblMessage = new Label
            {
                Text = "Вы действительно хотите завершить работу станции КЕГЭ?",
                Location = new Point(20, 25),
                Size = new Size(380, 40)
            };
            var btnOk = new Button
            {
                Text = "Завершить",
                DialogResult = DialogResult.OK,
                Location = new Point(190, 85),
                Size = new Size(100, 30)
            };
            var btnCancel = new Button
            {
                Text = "Отмена",
                DialogResult = DialogResult.Cancel,
                Location = new Point(300, 85),
                Size = new Size(100, 30)
            };
            Controls.Add(lblMessage);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
