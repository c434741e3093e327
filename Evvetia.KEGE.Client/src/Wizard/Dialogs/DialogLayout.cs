using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// What the station's dialogs share: a fixed frame in the middle of the screen without a
    /// taskbar button, their closing and OK/Cancel buttons, the technician's password box and the
    /// wait window's progress.
    /// </summary>
    internal static class DialogLayout
    {
        /// <summary>
        /// A fixed dialog with the caption and client size given, in Tahoma of the given size;
        /// topMost keeps it above the station's window.
        /// </summary>
        public static void Frame(Form form, string text, int width, int height, bool topMost, float fontSize = 9F)
        {
            form.Text = text;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.TopMost = topMost;
            form.ClientSize = new Size(width, height);
            form.Font = new Font("Tahoma", fontSize, FontStyle.Regular, GraphicsUnit.Point, 204);
        }

        /// <summary>
        /// Lays the controls out docked with a margin, over the "Закрыть" button at the bottom,
        /// which both Enter and Escape press.
        /// </summary>
        public static void Closing(Form form, params Control[] controls)
        {
            form.Padding = new Padding(12);
            var btnClose = new Button
            {
                Text = "Закрыть",
                DialogResult = DialogResult.OK,
                Dock = DockStyle.Bottom,
                Height = 30
            };
            form.Controls.AddRange(controls);
            form.Controls.Add(btnClose);
            form.AcceptButton = btnClose;
            form.CancelButton = btnClose;
        }

        /// <summary>
        /// A read-only text filling the dialog, which can be selected and copied.
        /// </summary>
        public static TextBox ReadOnlyText(string text)
        {
            return new TextBox
            {
                Text = text,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                BackColor = Color.White
            };
        }

        /// <summary>
        /// The OK button (Enter) of the width given and the "Отмена" button (Escape) at
        /// cancelLeft, in a row at top. Returns the OK button.
        /// </summary>
        public static Button OkCancel(Form form, string okText, int okWidth, int cancelLeft, int top)
        {
            var btnOk = new Button
            {
                Text = okText,
                Location = new Point(cancelLeft - 10 - okWidth, top),
                Size = new Size(okWidth, 30)
            };
            var btnCancel = new Button
            {
                Text = "Отмена",
                DialogResult = DialogResult.Cancel,
                Location = new Point(cancelLeft, top),
                Size = new Size(100, 30)
            };
            form.Controls.Add(btnOk);
            form.Controls.Add(btnCancel);
            form.AcceptButton = btnOk;
            form.CancelButton = btnCancel;
            return btnOk;
        }

        /// <summary>
        /// The box for the technician's password.
        /// </summary>
        public static TextBox PasswordBox(Form form, int top, int width)
        {
            var tbPassword = new TextBox
            {
                UseSystemPasswordChar = true,
                Location = new Point(20, top),
                Size = new Size(width, 22)
            };
            form.Controls.Add(tbPassword);
            return tbPassword;
        }

        /// <summary>
        /// Whether the box holds the password; a wrong one is told and selected to be typed again.
        /// </summary>
        public static bool IsPassword(Form form, TextBox tbPassword, string password)
        {
            if (string.Equals(tbPassword.Text, password))
            {
                return true;
            }
            MessageBox.Show(form, "Введен неверный пароль!", "Ввод пароля технического специалиста",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            tbPassword.SelectAll();
            tbPassword.Focus();
            return false;
        }

        /// <summary>
        /// A wait window without its control box: the message over a running progress bar.
        /// </summary>
        public static void Progress(Form form, string message)
        {
            form.ControlBox = false;
            form.Controls.Add(new Label
            {
                Text = message,
                Location = new Point(20, 20),
                Size = new Size(380, 22)
            });
            form.Controls.Add(new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                Location = new Point(20, 55),
                Size = new Size(380, 18)
            });
        }
    }
}
