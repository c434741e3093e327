using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Сохранение ответов: shown while the save runs on a worker thread. The work itself closes
    /// the window when it is done.
    /// </summary>
    public class ExportProgressForm : Form
    {
        public ExportProgressForm()
        {
            Text = "Сохранение ответов";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(420, 100);
            Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 204);

            var lblMessage = new Label
            {
                Text = "Подождите, идет сохранение ответов...",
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

        public void Show(IWin32Window owner, Func<Task> work)
        {
            Show(owner);
            Task.Run(work);
        }
    }
}
