/*
 * A grid that holds a matrix-shaped answer. Init gives it a number of columns and rows with
 * 1-based header numbers and fixed cell sizes, FillCells and ClearCells write cell values, and
 * Ctrl+V raises OnPastClick so the owner can do the pasting. Init must come before FillCells,
 * because FillCells only walks the cells that exist. One MYdataGridViewCellStyle instance serves
 * as the default, header and column style, so an alignment written through any of them is seen by
 * all, and the last write wins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    public class MatrixAnswer : DataGridView
    {
        /// <summary>
        /// Size in pixels, since every Font built here uses GraphicsUnit.Pixel.
        /// </summary>
        private static float _fontSize = 28;
        private static string _fontName = "Segoe UI";

        private System.ComponentModel.IContainer components;

        public event Action OnPastClick;

        readonly DataGridViewCellStyle MatrixAnswerHeadersStyle = new DataGridViewCellStyle();
        private readonly DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        /// <summary>
        /// Assigning this to a header or column keeps the same object, so a change made through one
        /// place reaches every place it is assigned.
        /// </summary>
        private DataGridViewCellStyle MYdataGridViewCellStyle = new DataGridViewCellStyle()
        {
            BackColor = Color.White,
            ForeColor = Color.Black,
            SelectionBackColor = Color.FromArgb(255, 232, 238, 249),
            SelectionForeColor = Color.FromArgb(255, 34, 53, 91),
            Font = new Font(_fontName, _fontSize, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)204)),
            Alignment = DataGridViewContentAlignment.MiddleCenter,
            WrapMode = DataGridViewTriState.False
        };


        public MatrixAnswer()
        {
            MatrixAnswerHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            MatrixAnswerHeadersStyle.Padding = new Padding(0);

            MatrixAnswerHeadersStyle.Font = new Font(_fontName, _fontSize, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)204));

            MatrixAnswerHeadersStyle.ForeColor = Color.Black;
            MatrixAnswerHeadersStyle.WrapMode = DataGridViewTriState.False;


            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(_fontName, _fontSize, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)204));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;


            DefaultCellStyle = MYdataGridViewCellStyle;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeColumns = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            BackgroundColor = Color.White;
            BorderStyle = BorderStyle.None;
            ColumnHeadersDefaultCellStyle = MYdataGridViewCellStyle;
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColumnHeadersHeight = 45;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            Dock = DockStyle.Fill;
            Location = new System.Drawing.Point(0, 0);
            Margin = new Padding(0);
            Name = "dataGrid_MatrixAnswer";
            RowHeadersDefaultCellStyle = MYdataGridViewCellStyle;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            ShowCellErrors = false;
            ShowCellToolTips = false;
            ShowEditingIcon = false;
            ShowRowErrors = false;
            Size = new System.Drawing.Size(318, 521);
            TabIndex = 0;
            GridColor = Color.FromArgb(202, 208, 219);
            ForeColor = Color.Black;
            // Runs last and only brackets BeginInit/EndInit and SuspendLayout/ResumeLayout, so the
            // settings above are kept.
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Writes an empty string, not null, into each existing cell, and the row and column counts
        /// stay as they are.
        /// </summary>
        public void ClearCells()
        {
            for (int i = 0; i < Columns.Count; i++)
                for (int j = 0; j < Rows.Count; j++)
                {
                    Rows[j].Cells[i].Value = "";
                }
        }

        /// <summary>
        /// i is the column count and j the row count. For example, Init(3, 2) gives columns headed
        /// 1 to 3, each 75 wide, and rows headed 1 and 2, each 45 tall. A smaller count drops the
        /// extra columns or rows.
        /// </summary>
        public void Init(int i, int j)
        {
            ColumnCount = i;
            RowCount = j;
            RowHeadersWidth = 100;
            ColumnHeadersHeight = 50;
            foreach (DataGridViewRow row in Rows)
            {
                row.Height = 45;
                row.HeaderCell.Value = (row.Index + 1).ToString();
                row.HeaderCell.Style = MYdataGridViewCellStyle;
                // This writes to the shared style object, which the column loop below sets to
                // MiddleCenter whenever there is at least one column.
                row.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
            }

            foreach (DataGridViewColumn column in Columns)
            {
                column.Width = 75;
                column.Resizable = DataGridViewTriState.True;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.DefaultCellStyle = MYdataGridViewCellStyle;

                Columns[column.Index].HeaderCell.Value = (column.Index + 1).ToString();
                Columns[column.Index].HeaderCell.Style = MYdataGridViewCellStyle;
                Columns[column.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Columns[column.Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // Mono does not give back the width kept from before AllCells, so it is set again.
                column.Width = 75;
            }

            // Sizes the client area to the grid's preferred size, which takes in the 100-wide row
            // headers, the 75-wide columns and the 45-tall rows, so the control fits the matrix.
            ClientSize = new Size(PreferredSize.Width, PreferredSize.Height);
        }

        /// <summary>
        /// s is indexed as [column, row], so its first dimension goes with the columns. A null
        /// entry leaves its cell as it was, and any cell whose index falls outside s is skipped by
        /// the empty catch. With a 3 by 2 grid and a 2 by 2 array, the third column keeps its old
        /// values.
        /// </summary>
        public void FillCells(string[,] s)
        {
            for (int i = 0; i < Columns.Count; i++)
                for (int j = 0; j < Rows.Count; j++)
                {
                    try
                    {
                        if (s[i, j] != null)
                            Rows[j].Cells[i].Value = s[i, j];
                    }
                    catch
                    {
                    }
                }
        }

        /// <summary>
        /// Ctrl+V raises OnPastClick and then still goes to base.ProcessCmdKey, whose result is
        /// returned, so the key is not marked handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.V))
            {     
                PasteTextToMatrix();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void PasteTextToMatrix()
        {
            // Nothing happens when no handler is attached.
            OnPastClick?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
