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
            DialogLayout.Frame(this, "Завершение экзамена", 460, 190, true);
            Controls.Add(new Label
            {
                Text = "Завершить экзамен на станции? После завершения экзамена ввод номеров бланков регистрации будет недоступен.\n\nДля подтверждения введите пароль технического специалиста:",
                Location = new Point(20, 15),
                Size = new Size(420, 80)
            });
            _tbPassword = DialogLayout.PasswordBox(this, 100, 420);
            DialogLayout.OkCancel(this, "Завершить экзамен", 140, 340, 145).Click += (s, e) => Confirm();
        }

        private void Confirm()
        {
            if (DialogLayout.IsPassword(this, _tbPassword, AutofacBuilder.Get<IConfigurator>().Application.Password))
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
