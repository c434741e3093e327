using System.Drawing;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.KEGE.Client.Wizard.Configuration;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Завершение экзамена на станции. The exam is ended from the participant's screen, so the
    /// technician confirms it with the password; OK is returned only for the right password.
    /// </summary>
    public class TerminationExamForm : Form
    {
        private readonly TextBox _tbPassword;

        public TerminationExamForm()
        {
            Text = "Завершение экзамена";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(460, 190);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);

            var lblMessage = new Label
            {
                Text = "Завершить экзамен на станции? После завершения экзамена ввод номеров бланков регистрации будет недоступен.\n\nДля подтверждения введите пароль технического специалиста:",
                Location = new Point(20, 15),
                Size = new Size(420, 80)
            };
            _tbPassword = new TextBox
            {
                UseSystemPasswordChar = true,
                Location = new Point(20, 100),
                Size = new Size(420, 22)
            };
            var btnOk = new Button
            {
                Text = "Завершить экзамен",
                Location = new Point(190, 145),
                Size = new Size(140, 30)
            };
            btnOk.Click += (s, e) => Confirm();
            var btnCancel = new Button
            {
                Text = "Отмена",
                DialogResult = DialogResult.Cancel,
                Location = new Point(340, 145),
                Size = new Size(100, 30)
            };
            Controls.Add(lblMessage);
            Controls.Add(_tbPassword);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void Confirm()
        {
            if (string.Equals(_tbPassword.Text, AutofacBuilder.Get<IConfigurator>().Application.Password))
            {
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
