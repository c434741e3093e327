/*
 * Keeps _software, the RegisteredSoftware entries for the current auditorium's exam key, and
 * mirrors it row by row in a read-only grid, so that grid row i stands for _software[i]. Each time
 * the page becomes visible, the list is reloaded and, if empty, filled by copying the last exam's
 * list. Delete removes an entry, clears the registered and passport flags and reloads. Add, Edit
 * and Load from file only raise events, and the list is not refreshed here after them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.View;

namespace Evvetia.KEGE.Client.Wizard.MVP.Views
{
    /// <summary>
    /// Регистрация стандартного ПО: the list of the software given to the participant, loaded
    /// from a file or edited entry by entry, and its registration. An empty list is first filled
    /// from the last exam whose software was registered.
    /// </summary>
    public class RegAppsView : WizardViewBase, IRegAppsView
    {
        private Label lblInfo;
        private DataGridView gridSoftware;
        private FlowLayoutPanel pnlEdit;
        private Button btnLoadFile;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDelete;
        private Panel pnlButtons;
        private Button btnBack;
        private Button btnRegister;
        /// <summary>
        /// Must stay in the same order as the grid rows, since SelectedSoftware maps a row index
        /// straight into this list.
        /// </summary>
        private List<RegisteredSoftware> _software = new List<RegisteredSoftware>();

        public event Action OnCompleted = () => { };
        public event Action<RegisteredSoftware> RegisterSoftware = (s) => { };
        public event Action<string> DownloadeRegisteredSowftware = (f) => { };

        public RegAppsView()
        {
            InitializeComponent();
            // VisibleChanged also fires on hiding, hence the Visible check. The reload is skipped
            // while there is no auditorium info, since LoadRegisteredSoftware reads its Key.
            VisibleChanged += (s, e) =>
            {
                if (Visible && Core.Loggers.Events.GetAuditoriumInfo() != null)
                {
                    LoadRegisteredSoftware(true);
                }
            };
        }

        /// <summary>
        /// copyFromLastExam is true only when the page is shown. The reload after a delete passes
        /// false, so a list the user has emptied is not refilled from the previous exam.
        /// </summary>
        public void LoadRegisteredSoftware(bool copyFromLastExam)
        {
            var examKey = Core.Loggers.Events.GetAuditoriumInfo().Key;
            // The field is replaced with a new list, not merged into.
            _software = Core.Loggers.Events.GetRegisteredSoftware(examKey);
            if (copyFromLastExam && !_software.Any())
            {
                _software = Core.Loggers.Events.CopySoftwareFromLastExam(examKey);
            }
            // Rows are cleared and rebuilt in list order so that row indices keep matching
            // _software.
            gridSoftware.Rows.Clear();
            foreach (var software in _software)
            {
                gridSoftware.Rows.Add(software.Name, software.Version, software.SoftwareType, software.ProgrammingLanguage);
            }
        }

        private RegisteredSoftware SelectedSoftware
        {
            get
            {
                var row = gridSoftware.CurrentRow;
                // Returns null when no row is current, or when the row index falls outside the
                // list; e.g. with three entries a current row of index 3 gives null.
                return row != null && row.Index < _software.Count ? _software[row.Index] : null;
            }
        }

        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Title = "Выберите файл со списком стандартного ПО" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Only the chosen file path is passed on; reading the file is up to the
                    // event's handler.
                    DownloadeRegisteredSowftware(dialog.FileName);
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new entry carries only the exam key; the rest is filled by the handler of
            // RegisterSoftware.
            RegisterSoftware(new RegisteredSoftware { ExamInfoId = Core.Loggers.Events.GetAuditoriumInfo().Key });
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var software = SelectedSoftware;
            if (software != null)
            {
                // The instance held in _software is passed, not a copy.
                RegisterSoftware(software);
            }
        }

        /// <summary>
        /// A changed list has to be registered again, and the passport filled in again.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var software = SelectedSoftware;
            if (software == null)
            {
                return;
            }
            // Nothing is removed unless the user answers Yes.
            if (MessageBox.Show(this, $"Удалить «{software.Name}» из списка стандартного ПО?", "Регистрация стандартного ПО",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            Core.Loggers.Events.UnregisterSoftware(software);
            var ai = Core.Loggers.Events.GetAuditoriumInfo();
            ai.SoftwareRegisterd = false;
            ai.IsPassport = false;
            Core.Loggers.Events.SaveAuditoriumInfo(ai, true);
            // Passes false so that deleting the last entry leaves the list empty instead of
            // copying the last exam's list back.
            LoadRegisteredSoftware(false);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Registration is refused for an empty list, and the page stays open.
            if (!_software.Any())
            {
                MessageBox.Show(this, "Список стандартного ПО пуст. Загрузите список из файла или добавьте ПО.",
                    "Регистрация стандартного ПО", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // RegAppsComplete runs before OnCompleted, so the completion is recorded before the
            // wizard moves on.
            Core.Loggers.Events.RegAppsComplete(true);
            OnCompleted();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back raises the same OnCompleted as Register, but without calling RegAppsComplete.
            OnCompleted();
        }

        /// <summary>
        /// Makes a 180 x 32 button in Tahoma 9 with the click handler attached; the caller sets its
        /// position or lets a flow panel place it.
        /// </summary>
        private static Button CreateButton(string name, string text, EventHandler click)
        {
            var button = new Button
            {
                Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204),
                Name = name,
                Size = new Size(180, 32),
                Text = text,
                UseVisualStyleBackColor = true
            };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Controls are added fill-first because docking runs from the last-added control.
        /// pnlButtons takes the bottom, lblInfo the top and pnlEdit the strip beneath it, and the
        /// grid fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            lblInfo = new Label();
            gridSoftware = new DataGridView();
            pnlEdit = new FlowLayoutPanel();
            btnLoadFile = CreateButton("btnLoadFile", "Загрузить из файла", btnLoadFile_Click);
            btnAdd = CreateButton("btnAdd", "Добавить", btnAdd_Click);
            btnEdit = CreateButton("btnEdit", "Изменить", btnEdit_Click);
            btnDelete = CreateButton("btnDelete", "Удалить", btnDelete_Click);
            pnlButtons = new Panel();
            btnBack = CreateButton("btnBack", "< Назад", btnBack_Click);
            btnRegister = CreateButton("btnRegister", "Зарегистрировать", btnRegister_Click);
            ((System.ComponentModel.ISupportInitialize)gridSoftware).BeginInit();
            SuspendLayout();
            // 
            // lblInfo
            // 
            lblInfo.Dock = DockStyle.Top;
            lblInfo.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(900, 30);
            lblInfo.Text = "Укажите стандартное ПО, установленное на станции и предоставляемое участнику экзамена.";
            // 
            // gridSoftware
            // 
            gridSoftware.AllowUserToAddRows = false;
            gridSoftware.AllowUserToDeleteRows = false;
            gridSoftware.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridSoftware.BackgroundColor = Color.White;
            gridSoftware.Columns.Add("Name", "Программное обеспечение");
            gridSoftware.Columns.Add("Version", "Версия");
            gridSoftware.Columns.Add("SoftwareType", "Тип ПО");
            gridSoftware.Columns.Add("ProgrammingLanguage", "Язык программирования");
            gridSoftware.Dock = DockStyle.Fill;
            gridSoftware.MultiSelect = false;
            gridSoftware.Name = "gridSoftware";
            gridSoftware.ReadOnly = true;
            gridSoftware.RowHeadersVisible = false;
            gridSoftware.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // pnlEdit
            // 
            pnlEdit.Controls.Add(btnLoadFile);
            pnlEdit.Controls.Add(btnAdd);
            pnlEdit.Controls.Add(btnEdit);
            pnlEdit.Controls.Add(btnDelete);
            pnlEdit.Dock = DockStyle.Top;
            pnlEdit.Name = "pnlEdit";
            pnlEdit.Size = new Size(900, 42);
            // 
            // btnBack, btnRegister
            // 
            btnBack.Location = new Point(0, 12);
            btnRegister.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRegister.Location = new Point(720, 12);
            // 
            // pnlButtons
            // 
            // Sized before the buttons are added, so the anchored button keeps to the right edge.
            pnlButtons.Size = new Size(900, 56);
            pnlButtons.Controls.Add(btnBack);
            pnlButtons.Controls.Add(btnRegister);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Name = "pnlButtons";
            // 
            // RegAppsView
            // 
            BackColor = Color.FromArgb(242, 242, 242);
            Controls.Add(gridSoftware);
            Controls.Add(pnlEdit);
            Controls.Add(lblInfo);
            Controls.Add(pnlButtons);
            Name = "RegAppsView";
            Padding = new Padding(14, 12, 14, 12);
            Size = new Size(928, 600);
            ((System.ComponentModel.ISupportInitialize)gridSoftware).EndInit();
            ResumeLayout(false);
        }
    }
}
