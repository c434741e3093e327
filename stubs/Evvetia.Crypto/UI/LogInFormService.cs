// Stand-in for the maker's Evvetia.Crypto.UI library (not served by any registry): the log-in to the
// key container on the member's token. There is no token here: the dialog names one stand-in container
// and takes any non-empty PIN.
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Crypto.UI.Entities;

namespace Evvetia.Crypto.UI
{
    public class LogInFormService
    {
        public const string ContainerName = "Контейнер члена ГЭК";

        /// <summary>
        /// Asks for the token's PIN in a modal dialog over the window with the given handle. The two
        /// flags of the token library change nothing in the stand-in.
        /// </summary>
        public LogInFormResult ShowDialog(bool selectContainer, IntPtr owner, bool checkCertificate)
        {
            using (var form = new Form())
            {
                form.Text = "Вход в ключевой контейнер";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(380, 130);

                var tbPin = new TextBox { PasswordChar = '*', Location = new Point(120, 44), Width = 248 };
                var btnOk = new Button { Text = "Войти", DialogResult = DialogResult.OK, Location = new Point(162, 90), Size = new Size(100, 28), Enabled = false };
                var btnCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(268, 90), Size = new Size(100, 28) };
                form.Controls.Add(new Label { Text = "Контейнер: " + ContainerName, Location = new Point(12, 14), Width = 356 });
                form.Controls.Add(new Label { Text = "PIN-код", Location = new Point(12, 47), Width = 100 });
                form.Controls.AddRange(new Control[] { tbPin, btnOk, btnCancel });
                form.AcceptButton = btnOk;
                form.CancelButton = btnCancel;
                tbPin.TextChanged += (s, e) => btnOk.Enabled = tbPin.Text.Length > 0;

                var result = form.ShowDialog(Control.FromHandle(owner));
                return result == DialogResult.OK
                    ? new LogInFormResult { State = CheckTokenState.Success }
                    : new LogInFormResult { State = CheckTokenState.UserCancel };
            }
        }
    }
}
