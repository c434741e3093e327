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
            DialogLayout.Frame(this, "Загрузка КИМ", 760, 420, false);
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
            DialogLayout.Closing(this, _pnlRows, _lblHeader);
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
