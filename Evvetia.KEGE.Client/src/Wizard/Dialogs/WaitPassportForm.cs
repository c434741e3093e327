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
            DialogLayout.Frame(this, "Паспорт станции", 420, 100, false, 10F);
            DialogLayout.Progress(this, "Подождите, идет сохранение паспорта станции...");
        }
    }
}
