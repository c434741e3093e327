using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// A row taken out of a table panel: its controls, in column order, and its row style, so it
    /// can be put back later.
    /// </summary>
    public class Row
    {
        public List<Control> Controls { get; } = new List<Control>();

        public RowStyle Rs { get; set; }
    }

    /// <summary>
    /// Removes a row from a table panel and inserts one, moving the rows below so that no gap is
    /// left.
    /// </summary>
    public static class TablePanel
    {
        /// <summary>
        /// Takes every control of the row out of the panel, moves the rows below one up and drops
        /// the row's style.
        /// </summary>
        public static Row RemoveRow(TableLayoutPanel panel, int rowIndex)
        {
            var row = new Row { Rs = panel.RowStyles[rowIndex] };
            panel.SuspendLayout();
            for (var column = 0; column < panel.ColumnCount; column++)
            {
                var control = panel.GetControlFromPosition(column, rowIndex);
                if (control != null && !row.Controls.Contains(control))
                {
                    row.Controls.Add(control);
                }
            }
            foreach (var control in row.Controls)
            {
                panel.Controls.Remove(control);
            }
            foreach (var control in panel.Controls.Cast<Control>().ToList())
            {
                var current = panel.GetRow(control);
                if (current > rowIndex)
                {
                    panel.SetRow(control, current - 1);
                }
            }
            panel.RowStyles.RemoveAt(rowIndex);
            panel.RowCount--;
            panel.ResumeLayout();
            return row;
        }

        /// <summary>
        /// Moves the rows from rowIndex on one down and puts the controls into the freed row, the
        /// first control into column 0, the next into column 1 and so on.
        /// </summary>
        public static void InsertRow(TableLayoutPanel panel, int rowIndex, Control[] controls, RowStyle rowStyle)
        {
            panel.SuspendLayout();
            foreach (var control in panel.Controls.Cast<Control>().ToList())
            {
                var current = panel.GetRow(control);
                if (current >= rowIndex)
                {
                    panel.SetRow(control, current + 1);
                }
            }
            panel.RowCount++;
            panel.RowStyles.Insert(rowIndex, rowStyle);
            for (var column = 0; column < controls.Length; column++)
            {
                panel.Controls.Add(controls[column], column, rowIndex);
            }
            panel.ResumeLayout();
        }
    }
}
