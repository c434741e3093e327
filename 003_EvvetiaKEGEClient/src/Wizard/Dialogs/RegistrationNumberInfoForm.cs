using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Расположение номера на бланке регистрации.
    /// </summary>
    public class RegistrationNumberInfoForm : Form
    {
        public RegistrationNumberInfoForm()
        {
            Text = "Расположение номера на бланке";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(640, 480);
            Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Padding = new Padding(12);

            var lblInfo = new Label
            {
                Text = "Номер бланка регистрации состоит из 13 цифр и напечатан под штрихкодом в верхней части бланка регистрации.",
                Dock = DockStyle.Top,
                Height = 45
            };
            var picture = new PictureBox
            {
                Image = Properties.Resources.blank,
                SizeMode = PictureBoxSizeMode.Zoom,
                Dock = DockStyle.Fill
            };
            var btnClose = new Button
            {
                Text = "Закрыть",
                DialogResult = DialogResult.OK,
                Dock = DockStyle.Bottom,
                Height = 30
            };
            Controls.Add(picture);
            Controls.Add(lblInfo);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }
    }
}
