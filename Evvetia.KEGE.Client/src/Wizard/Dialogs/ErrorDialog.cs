using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Ошибка программы. The text can be selected and copied for the hot line.
    /// </summary>
    public class ErrorDialog : Form
    {
        public ErrorDialog(string message)
        {
            DialogLayout.Frame(this, "Ошибка", 520, 260, true);
            DialogLayout.Closing(this, DialogLayout.ReadOnlyText(message));
        }
    }
}
