// Stand-in for Ookii.Dialogs.WinForms (not served by any registry): VistaFolderBrowserDialog hands
// on to WinForms' own FolderBrowserDialog.
using System.ComponentModel;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    public class VistaFolderBrowserDialog : Component
    {
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();

        public string SelectedPath
        {
            get => _dialog.SelectedPath;
            set => _dialog.SelectedPath = value;
        }

        /// <summary>
        /// This stub always shows WinForms' FolderBrowserDialog; Ookii shows its own Vista-style
        /// folder picker on Vista and later.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return _dialog.ShowDialog(owner);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _dialog.Dispose();
            base.Dispose(disposing);
        }
    }
}
