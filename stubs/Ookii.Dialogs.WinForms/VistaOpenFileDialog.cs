// Stand-in for Ookii.Dialogs.WinForms (not served by any registry): VistaOpenFileDialog hands on to
// WinForms' own OpenFileDialog.
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    public class VistaOpenFileDialog : Component
    {
        private readonly OpenFileDialog _dialog = new OpenFileDialog();

        public string FileName
        {
            get => _dialog.FileName;
            set => _dialog.FileName = value;
        }

        public string Filter
        {
            get => _dialog.Filter;
            set => _dialog.Filter = value;
        }

        public string DefaultExt
        {
            get => _dialog.DefaultExt;
            set => _dialog.DefaultExt = value;
        }

        public DialogResult ShowDialog()
        {
            return _dialog.ShowDialog();
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            return _dialog.ShowDialog(owner);
        }

        public Stream OpenFile()
        {
            return _dialog.OpenFile();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _dialog.Dispose();
            base.Dispose(disposing);
        }
    }
}
