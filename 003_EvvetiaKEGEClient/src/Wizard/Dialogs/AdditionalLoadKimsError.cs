using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Результаты загрузки КИМ: one row per file that could not be loaded.
    /// </summary>
    public class AdditionalLoadKimsError : Form
    {
        private readonly Label _lblHeader;
        private readonly FlowLayoutPanel _pnlRows;

        public AdditionalLoadKimsError()
        {
            Text = "Загрузка КИМ";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(760, 420);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Padding = new Padding(12);

            _lblHeader = new Label
            {
                Dock = DockStyle.Top,
                Height = 30,
                Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 204)
            };
            _pnlRows = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true
            };
            var btnClose = new Button
            {
                Text = "Закрыть",
                DialogResult = DialogResult.OK,
                Dock = DockStyle.Bottom,
                Height = 30
            };
            Controls.Add(_pnlRows);
            Controls.Add(_lblHeader);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }

        /// <summary>
        /// rows are the error rows to show; loaded tells whether some KIMs were loaded all the
        /// same.
        /// </summary>
        public void Init(Control[] rows, bool loaded)
        {
            _lblHeader.Text = loaded
                ? "КИМ загружены не полностью. Не загружены файлы:"
                : "Файлы КИМ не загружены:";
            _pnlRows.Controls.Clear();
            foreach (var row in rows)
            {
                row.Width = _pnlRows.ClientSize.Width - 25;
                _pnlRows.Controls.Add(row);
            }
        }
    }
}
