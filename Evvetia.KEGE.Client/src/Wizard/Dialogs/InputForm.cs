using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Ввод пароля технического специалиста. The password is asked from the callback at the
    /// moment it is checked. A right password closes the form and raises Success once it is closed
    /// (its handler may close the main window); a wrong one keeps it open; closing it any other way
    /// raises Cancel.
    /// </summary>
    public class InputForm : Form
    {
        private readonly Func<string> _password;
        private readonly TextBox _tbPassword;

        public event Action Success = () => { };
        public event Action Cancel = () => { };

        public InputForm(Func<string> password)
        {
            _password = password;

            DialogLayout.Frame(this, "Авторизация", 380, 140, true);
            Controls.Add(new Label
            {
                Text = "Введите пароль технического специалиста:",
                Location = new Point(20, 20),
                AutoSize = true
            });
            _tbPassword = DialogLayout.PasswordBox(this, 45, 340);
            DialogLayout.OkCancel(this, "OK", 100, 260, 95).Click += (s, e) => CheckPassword();
        }

        public bool IsSuccess { get; private set; }

        /// <summary>
        /// Shows the form modally; returns when it is closed.
        /// </summary>
        public void Dialog(IWin32Window owner)
        {
            _tbPassword.Text = string.Empty;
            ShowDialog(owner);
            if (IsSuccess)
            {
                Success();
            }
            else
            {
                Cancel();
            }
        }

        private void CheckPassword()
        {
            if (DialogLayout.IsPassword(this, _tbPassword, _password()))
            {
                IsSuccess = true;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
