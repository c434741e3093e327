/*
 * Displays the computer's characteristics as a two-column table of name and value labels. The
 * constructor builds the empty table, SetValue fills it with five rows and replaces any earlier
 * ones, and Dialog shows the window modally over the active form.
 */
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Технические характеристики компьютера: one row per value.
    /// </summary>
    public class TechComputerInfo : Form, ITechComputerInfo
    {
        private readonly TableLayoutPanel _table;

        public TechComputerInfo()
        {
            DialogLayout.Frame(this, "Технические характеристики", 560, 300, false);
            _table = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 2,
                CellBorderStyle = TableLayoutPanelCellBorderStyle.Single
            };
            // The first column is fixed at 170 pixels for the names, and the second takes the rest
            // of the width.
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            DialogLayout.Closing(this, _table);
        }

        /// <summary>
        /// freeSpace is the free space of the system disc in megabytes.
        /// </summary>
        public void SetValue(string os, string processor, string memory, string display, object freeSpace)
        {
            // Clearing first lets SetValue be called again without rows piling up, so each call
            // leaves exactly ten labels.
            _table.Controls.Clear();
            AddRow("Операционная система", os);
            AddRow("Процессор", processor);
            AddRow("Оперативная память", memory);
            AddRow("Монитор", display);
            // freeSpace is formatted through interpolation: 2048 shows as "Свободно: 2048 MB", and
            // null leaves the number empty.
            AddRow("Системный диск", $"Свободно: {freeSpace} MB");
        }

        public void Dialog()
        {
            ShowDialog(Form.ActiveForm);
        }

        private void AddRow(string name, string value)
        {
            _table.Controls.Add(new Label { Text = name, AutoSize = true, Margin = new Padding(3, 5, 3, 5) });
            _table.Controls.Add(new Label { Text = value, AutoSize = true, Margin = new Padding(3, 5, 3, 5) });
        }
    }
}
