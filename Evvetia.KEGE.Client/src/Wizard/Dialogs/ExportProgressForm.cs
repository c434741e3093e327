using System;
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
            DialogLayout.Frame(this, "Сохранение ответов", 420, 100, true, 10F);
            DialogLayout.Progress(this, "Подождите, идет сохранение ответов...");
        }

        public void Show(IWin32Window owner, Func<Task> work)
        {
            Show(owner);
            Task.Run(work);
        }
    }
}
