/*
 * Shows a DataError in a fixed dialog. The title becomes the caption, the red line and the header
 * are stacked at the top, and the copyable text fills the rest above the close button.
 */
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
            DialogLayout.Frame(this, dataError.Title, 640, 420, false);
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
            // The controls are passed in reverse of their order on screen, because the last-added
            // docked control is placed first. The red text ends up topmost, then the header, and
            // the text fills the space below.
            DialogLayout.Closing(this, DialogLayout.ReadOnlyText(dataError.Text), lblHeader, lblRedText);
        }
    }
}
