using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Подтверждение завершения работы станции. OK closes the station, Cancel keeps it open.
    /// </summary>
    public class CloseForm : Form
    {
        public CloseForm()
        {
            DialogLayout.Frame(this, "Завершение работы", 420, 130, true);
            Controls.Add(new Label
            {
                Text = "Вы действительно хотите завершить работу станции КЕГЭ?",
                Location = new Point(20, 25),
                Size = new Size(380, 40)
            });
            DialogLayout.OkCancel(this, "Завершить", 100, 300, 85).DialogResult = DialogResult.OK;
        }
    }
}
