// Stand-in for the maker's Evvetia.Common.Helper library (not served by any registry): shows a control
// in a modal window of its own with "ОК" and "Отмена" buttons and returns the button pressed.
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.Common.Helper
{
    public static class FormViewer
    {
        public static DialogResult ShowModal(IWin32Window owner, Control control, string title, Size? size = null)
        {
            using (var form = new Form())
            {
                form.Text = title;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = size ?? control.Size;

                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
                var btnCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Width = 100 };
                var btnOk = new Button { Text = "ОК", DialogResult = DialogResult.OK, Width = 100 };
                buttons.Controls.Add(btnCancel);
                buttons.Controls.Add(btnOk);

                // The control is added first so that the button row docks below it.
                form.Controls.Add(control);
                form.Controls.Add(buttons);
                form.AcceptButton = btnOk;
                form.CancelButton = btnCancel;

                var result = form.ShowDialog(owner);
                // The control belongs to the caller, so it leaves the window before the window is
                // disposed.
                form.Controls.Remove(control);
                return result;
            }
        }
    }
}
