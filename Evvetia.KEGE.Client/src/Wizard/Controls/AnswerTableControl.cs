/*
 * Lists a participant's answers, one grid row per task, in a read-only grid. BindGrid replaces all
 * rows with the given answers. FormatAnswer flattens a table answer into a single line.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Таблица ответов участника: номер задания и ответ. A table answer is shown row by row,
    /// rows separated by "; " and cells by spaces; the exam control stores it as [column, row].
    /// </summary>
    public class AnswerTableControl : UserControl
    {
        /// <summary>
        /// The grid cannot be edited, and rows cannot be added, deleted or resized, so its rows
        /// change only through BindGrid.
        /// </summary>
        private readonly DataGridView _grid;

        public AnswerTableControl()
        {
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 204)
            };
            // The fill weights give the number column about a fifth of the width and the answer
            // column the rest.
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Number", HeaderText = "№ задания", FillWeight = 20 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Answer", HeaderText = "Ответ", FillWeight = 80 });
            Controls.Add(_grid);
        }

        public void BindGrid(IEnumerable<AnswerTableDto> answers)
        {
            // Earlier rows are cleared first, so calling BindGrid again shows only the new
            // answers.
            _grid.Rows.Clear();
            foreach (var answer in answers)
            {
                // A task with HasAnswer false gets an empty answer cell, whatever Answer holds.
                _grid.Rows.Add(answer.Number, answer.HasAnswer ? FormatAnswer(answer.Answer) : string.Empty);
            }
        }

        private static string FormatAnswer(string[,] answer)
        {
            if (answer == null)
            {
                return string.Empty;
            }
            var rows = new List<string>();
            // Dimension 1 counts rows and dimension 0 counts columns, matching the [column, row]
            // storage.
            for (var row = 0; row < answer.GetLength(1); row++)
            {
                // Empty and null cells are skipped, so gaps inside a row do not produce extra
                // spaces.
                var cells = Enumerable.Range(0, answer.GetLength(0))
                    .Select(column => answer[column, row])
                    .Where(cell => !string.IsNullOrEmpty(cell));
                var text = string.Join(" ", cells);
                // A row whose cells are all empty is left out. For example, [0,0]="1", [1,0]="2",
                // [0,1]="3" and [1,1]="" give "1 2; 3".
                if (text.Length > 0)
                {
                    rows.Add(text);
                }
            }
            return string.Join("; ", rows);
        }
    }
}
