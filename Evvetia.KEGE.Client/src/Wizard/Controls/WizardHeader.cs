/*
 * Shows a wizard step's title in bold above its description on a white strip; the two properties
 * only pass text to and from the labels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Верхняя панель мастера: название шага и пояснение к нему.
    /// </summary>
    public class WizardHeader : UserControl
    {
        private readonly Label _lblTitle;
        private readonly Label _lblDescription;

        public WizardHeader()
        {
            BackColor = Color.White;
            Padding = new Padding(14, 8, 14, 8);
            // With 8 pixels of padding at top and bottom, a height of 70 leaves 54 pixels inside:
            // 26 go to the title and 28 to the description under it.
            Height = 70;
            _lblDescription = new Label
            {
                Dock = DockStyle.Fill,
                Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204),
                ForeColor = Color.FromArgb(64, 64, 64)
            };
            _lblTitle = new Label
            {
                Dock = DockStyle.Top,
                Height = 26,
                Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 204),
                ForeColor = Color.FromArgb(34, 53, 91)
            };
            // The description is added first because WinForms docks the last-added control first.
            // The title therefore takes the top 26 pixels and the fill label gets what is left. In
            // the other order the description would fill the whole panel under the title.
            Controls.Add(_lblDescription);
            Controls.Add(_lblTitle);
        }

        public string Title
        {
            get { return _lblTitle.Text; }
            set { _lblTitle.Text = value; }
        }

        public string Description
        {
            get { return _lblDescription.Text; }
            set { _lblDescription.Text = value; }
        }
    }
}
