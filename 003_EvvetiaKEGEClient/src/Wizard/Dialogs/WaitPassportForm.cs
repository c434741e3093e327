using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Shown while the station passport and the act are written to the drive; the writer closes
    /// it.
    /// </summary>
    public class WaitPassportForm : Form
    {
        public WaitPassportForm()
        {
            Text = "Паспорт станции";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 100);
            Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 204);

            var lblMessage = new Label
            {
                Text = "Подождите, идет сохранение паспорта станции...",
                Location = new Point(20, 20),
                Size = new Size(380, 22)
            };
            var progress = new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                Location = new Point(20, 55),
                Size = new Size(380, 18)
            };
            Controls.Add(lblMessage);
            Controls.Add(progress);
        }
    }
}
