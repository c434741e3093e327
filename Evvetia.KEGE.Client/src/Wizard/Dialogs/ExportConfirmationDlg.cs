/*
 * Asks the user to confirm an export, showing the exam date, the number of answers and one grid
 * row per answer. A red warning appears only when the caller passes true for older packages or
 * blanks on the drive. The caller reads the result: Yes comes from the export button or Enter, No
 * from the cancel button or Escape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Dto;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Подтверждение экспорта: the answers about to be packed and, when the drive holds them, a
    /// warning that the earlier packages and blanks are replaced. Yes exports, No cancels.
    /// </summary>
    internal class ExportConfirmationDlg : Form
    {
        public ExportConfirmationDlg(DateTime examDate, List<Answer> answers, bool hasOldPackagesOrBlanks)
        {
            DialogLayout.Frame(this, "Экспорт пакета с ответами участников", 700, 460, false);
            Padding = new Padding(12);

            var lblHeader = new Label
            {
                Text = $"Экзамен {examDate:dd.MM.yyyy}. Будут экспортированы ответы участников: {answers.Count}.",
                Dock = DockStyle.Top,
                Height = 30,
                Font = new Font("Tahoma", 10F, FontStyle.Bold, GraphicsUnit.Point, 204)
            };
            var lblWarning = new Label
            {
                Text = "На флеш-накопителе найдены пакеты и сопроводительные бланки предыдущего экспорта. Они будут удалены.",
                Dock = DockStyle.Top,
                Height = 35,
                ForeColor = Color.Red,
                Visible = hasOldPackagesOrBlanks
            };
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.Columns.Add("Auditorium", "№ аудитории");
            grid.Columns.Add("Place", "№ компьютера");
            grid.Columns.Add("Evvetia", "№ КИМ");
            grid.Columns.Add("Registration", "№ бланка регистрации");
            grid.Columns.Add("Answers", "Ответов");
            foreach (var answer in answers)
            {
                // An answer without a WorkstationExam still gets a row, with empty cells. For
                // example, auditorium 7 shows as "0007", place 5 as "005", and 10 answers to 12
                // questions as "10 из 12". A missing question array counts as 0.
                var exam = answer.WorkstationExam;
                // A results file read from the drive carries its questions, not their count.
                grid.Rows.Add(
                    exam?.AuditoriumNumber.ToString("0000"),
                    exam?.Place.ToString("000"),
                    exam?.StuffCode,
                    exam?.Number,
                    exam == null ? string.Empty : $"{exam.AnswersCount} из {exam.Question?.Length ?? 0}");
            }

            // Both buttons carry a DialogResult, so a click closes the modal dialog with that
            // result and needs no handler.
            var btnYes = new Button { Text = "Экспортировать", DialogResult = DialogResult.Yes, Size = new Size(140, 30) };
            var btnNo = new Button { Text = "Отмена", DialogResult = DialogResult.No, Size = new Size(140, 30) };
            // Right to left: "Отмена" is at the right edge and "Экспортировать" to its left.
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnNo);
            pnlButtons.Controls.Add(btnYes);

            // The controls are added in reverse of the docking order. The buttons dock first, then
            // the header at the very top, then the warning under it, and the grid fills the rest.
            // A hidden warning takes no space, so the grid moves up.
            Controls.Add(grid);
            Controls.Add(lblWarning);
            Controls.Add(lblHeader);
            Controls.Add(pnlButtons);
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }
    }
}
