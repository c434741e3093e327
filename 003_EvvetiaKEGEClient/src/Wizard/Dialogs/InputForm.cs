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

            Text = "Авторизация";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(380, 140);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);

            var lblPassword = new Label
            {
                Text = "Введите пароль технического специалиста:",
                Location = new Point(20, 20),
                AutoSize = true
            };
            _tbPassword = new TextBox
            {
                UseSystemPasswordChar = true,
                Location = new Point(20, 45),
                Size = new Size(340, 22)
            };
            var btnOk = new Button
            {
                Text = "OK",
                Location = new Point(150, 95),
                Size = new Size(100, 30)
            };
            btnOk.Click += (s, e) => CheckPassword();
            var btnCancel = new Button
            {
                Text = "Отмена",
                DialogResult = DialogResult.Cancel,
                Location = new Point(260, 95),
                Size = new Size(100, 30)
            };
            Controls.Add(lblPassword);
            Controls.Add(_tbPassword);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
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
            if (string.Equals(_tbPassword.Text, _password()))
            {
                IsSuccess = true;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "Введен неверный пароль!", "Ввод пароля технического специалиста",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                _tbPassword.SelectAll();
                _tbPassword.Focus();
            }
        }
    }
}
