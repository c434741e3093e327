/*
 * Shows a fixed dialog that explains where the 13-digit registration number is printed on the
 * blank. DialogLayout.Frame sets up the window, and DialogLayout.Closing places the text label and
 * the blank picture.
 */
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
            DialogLayout.Frame(this, "Расположение номера на бланке", 640, 480, true, 10F);
            var lblInfo = new Label
            {
                Text = "Номер бланка регистрации состоит из 13 цифр и напечатан под штрихкодом в верхней части бланка регистрации.",
                Dock = DockStyle.Top,
                Height = 45
            };
            // Zoom scales the picture to the space left below the label while keeping its
            // proportions.
            var picture = new PictureBox
            {
                Image = Properties.Resources.blank,
                SizeMode = PictureBoxSizeMode.Zoom,
                Dock = DockStyle.Fill
            };
            DialogLayout.Closing(this, picture, lblInfo);
        }
    }
}
