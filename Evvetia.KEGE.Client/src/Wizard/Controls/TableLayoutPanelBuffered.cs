using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Table panel drawn through a back buffer, so its rows do not flicker while they change.
    /// </summary>
    public class TableLayoutPanelBuffered : TableLayoutPanel
    {
        public TableLayoutPanelBuffered()
        {
            DoubleBuffered = true;
        }
    }
}
