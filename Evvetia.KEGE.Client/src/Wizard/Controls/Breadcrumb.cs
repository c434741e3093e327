using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Панель «хлебных крошек»: список шагов мастера, который строит WizardStepsBuilder.
    /// </summary>
    public class Breadcrumb : Panel
    {
        public Breadcrumb()
        {
            BackColor = Color.FromArgb(242, 242, 242);
            Padding = new Padding(12, 14, 8, 8);
            Width = 220;
        }

        /// <summary>
        /// Replaces the shown steps. The steps come docked to the top, last step first, so the
        /// first step ends up at the top of the panel.
        /// </summary>
        public void SetSteps(IEnumerable<Control> steps)
        {
            SuspendLayout();
            Controls.Clear();
            foreach (var step in steps)
            {
                Controls.Add(step);
            }
            ResumeLayout();
        }
    }
}
