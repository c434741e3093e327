using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Table panel painted as one composited surface with its children, so a row of buttons
    /// redraws without flicker.
    /// </summary>
    public class CoTableLayoutPanel : TableLayoutPanel
    {
        private const int WsExComposited = 0x02000000;

        public CoTableLayoutPanel()
        {
            DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= WsExComposited;
                return cp;
            }
        }
    }
}
