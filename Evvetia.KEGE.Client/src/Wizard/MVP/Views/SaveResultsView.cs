/*
 * Lists the station's WorkstationExam records, one grid row each in list order: KIM number,
 * registration form number, answered/total, checksum and the saved mark. InitData replaces the
 * list and rebuilds the rows. SetCheckBox only rewrites the saved column from the same list, so it
 * shows IsSaved values changed on those objects after InitData. Saving picks a drive in a dialog
 * and raises OnSaveToDrive with it. Export asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Common.Dialog;
using Evvetia.KEGE.Client.Core.Entity;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.View;

namespace Evvetia.KEGE.Client.Wizard.MVP.Views
{
    /// <summary>
    /// Сохранение ответов: one line per participant of the station with the mark whether the
    /// answers are saved, the save to a flash drive and the way on to the export. The save runs
    /// off the UI thread, so the lines are refreshed through Invoke.
    /// </summary>
    public class SaveResultsView : WizardViewBase, ISaveResultView
    {
        private DataGridView gridResults;
        private DataGridViewCheckBoxColumn colSaved;
        private Panel pnlButtons;
        private Button btnSave;
        private Button btnExport;
        /// <summary>
        /// Row i of the grid is built from _data[i]; SetCheckBox depends on that order.
        /// </summary>
        private List<WorkstationExam> _data = new List<WorkstationExam>();

        public event Action<string> OnSaveToDrive = (d) => { };
        public event Action OnExport = () => { };

        public SaveResultsView()
        {
            InitializeComponent();
        }

        public void InitData(List<WorkstationExam> data)
        {
            RunOnUi(() =>
            {
                _data = data;
                gridResults.Rows.Clear();
                foreach (var item in data)
                {
                    gridResults.Rows.Add(item.StuffCode, item.Number,
                        string.Format("{0} / {1}", item.AnswersCount, item.QuestionsCount), item.CheckSum, item.IsSaved);
                }
            });
        }

        public void SetCheckBox()
        {
            RunOnUi(() =>
            {
                // Stops at the shorter of the list and the rows, so a list longer than the grid
                // never indexes a missing row.
                for (var i = 0; i < _data.Count && i < gridResults.Rows.Count; i++)
                {
                    gridResults.Rows[i].Cells[colSaved.Index].Value = _data[i].IsSaved;
                }
            });
        }

        private void RunOnUi(Action action)
        {
            if (InvokeRequired)
            {
                // Control.Invoke runs the action on the UI thread and waits for it, so the caller
                // continues only after the grid is updated.
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var selectDrive = new SelectDriveDialog
            {
                ErrorInfo = "вставьте флеш-накопитель для сохранения ответов участников",
                HeaderText = "Выберите флеш-накопитель для сохранения ответов участников."
            };
            // Cancelling the dialog, or confirming it with no drive chosen, raises nothing.
            if (selectDrive.ShowDialog(ParentForm) == DialogResult.OK && !string.IsNullOrEmpty(selectDrive.SelectedDrive))
            {
                OnSaveToDrive(selectDrive.SelectedDrive);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Properties.Resources.NavigateToExportConfirmation, "Сохранение ответов",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The event is raised only on Yes; No leaves the page as it is.
                OnExport();
            }
        }

        private void InitializeComponent()
        {
            gridResults = new DataGridView();
            colSaved = new DataGridViewCheckBoxColumn();
            pnlButtons = new Panel();
            btnSave = new Button();
            btnExport = new Button();
            ((System.ComponentModel.ISupportInitialize)gridResults).BeginInit();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // gridResults
            // 
            gridResults.AllowUserToAddRows = false;
            gridResults.AllowUserToDeleteRows = false;
            gridResults.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridResults.BackgroundColor = Color.White;
            gridResults.Columns.Add("StuffCode", "№ КИМ");
            gridResults.Columns.Add("Number", "№ бланка регистрации");
            gridResults.Columns.Add("Answers", "Ответов");
            gridResults.Columns.Add("CheckSum", "Контрольная сумма");
            colSaved.HeaderText = "Сохранено";
            colSaved.Name = "Saved";
            gridResults.Columns.Add(colSaved);
            gridResults.Dock = DockStyle.Fill;
            gridResults.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 204);
            gridResults.Name = "gridResults";
            gridResults.ReadOnly = true;
            gridResults.RowHeadersVisible = false;
            gridResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ViewLayout.Place(pnlButtons, btnSave, "btnSave", 0, 12, 320, 36, 10F, "Сохранить ответы на флеш-накопитель").Click += btnSave_Click;
            btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ViewLayout.Place(pnlButtons, btnExport, "btnExport", 580, 12, 320, 36, 10F, "Перейти к экспорту").Click += btnExport_Click;
            // 
            // pnlButtons
            // 
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(900, 60);
            // 
            // SaveResultsView
            // 
            BackColor = Color.FromArgb(242, 242, 242);
            Controls.Add(gridResults);
            Controls.Add(pnlButtons);
            Name = "SaveResultsView";
            Padding = new Padding(14, 12, 14, 12);
            Size = new Size(928, 600);
            ((System.ComponentModel.ISupportInitialize)gridResults).EndInit();
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
