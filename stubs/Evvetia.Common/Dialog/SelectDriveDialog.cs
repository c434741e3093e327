// Stand-in for the maker's Evvetia.Common.Dialog library (not served by any registry): the dialog in
// which the user picks the removable drive to write to or read from. It lists the drives of
// Evvetia.Common.WMI.RemovableDriveList and hands back the chosen drive's root path.
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Common.WMI;

namespace Evvetia.Common.Dialog
{
    public class SelectDriveDialog : Form
    {
        private readonly Label _lbHeader;
        private readonly Label _lbError;
        private readonly ListBox _lbDrives;
        private readonly Button _btnOk;

        /// <summary>Text above the list of drives.</summary>
        public string HeaderText
        {
            get { return _lbHeader.Text; }
            set { _lbHeader.Text = value; }
        }

        /// <summary>What the user is asked to do when no drive is found.</summary>
        public string ErrorInfo { get; set; } = "вставьте съёмный носитель";

        /// <summary>Root path of the chosen drive; null until one is chosen.</summary>
        public string SelectedDrive { get; private set; }

        public SelectDriveDialog()
        {
            Text = "Выбор съёмного носителя";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 260);

            _lbHeader = new Label { Text = "Выберите съёмный носитель.", Location = new Point(12, 12), Size = new Size(436, 36) };
            _lbDrives = new ListBox { Location = new Point(12, 52), Size = new Size(436, 120) };
            _lbError = new Label { Location = new Point(12, 176), Size = new Size(436, 36), ForeColor = Color.Red };
            var btnRefresh = new Button { Text = "Обновить", Location = new Point(12, 220), Size = new Size(100, 28) };
            _btnOk = new Button { Text = "Выбрать", Location = new Point(242, 220), Size = new Size(100, 28), DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "Отмена", Location = new Point(348, 220), Size = new Size(100, 28), DialogResult = DialogResult.Cancel };

            Controls.AddRange(new Control[] { _lbHeader, _lbDrives, _lbError, btnRefresh, _btnOk, btnCancel });
            AcceptButton = _btnOk;
            CancelButton = btnCancel;

            btnRefresh.Click += (s, e) => RefreshDrives();
            _lbDrives.SelectedIndexChanged += (s, e) => _btnOk.Enabled = _lbDrives.SelectedItem != null;
            _lbDrives.DoubleClick += (s, e) =>
            {
                if (_lbDrives.SelectedItem != null)
                {
                    DialogResult = DialogResult.OK;
                }
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshDrives();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            SelectedDrive = DialogResult == DialogResult.OK ? _lbDrives.SelectedItem as string : null;
            base.OnFormClosing(e);
        }

        private void RefreshDrives()
        {
            _lbDrives.Items.Clear();
            foreach (var drive in RemovableDriveList.Get())
                _lbDrives.Items.Add(drive);

            // A single drive is chosen for the user.
            if (_lbDrives.Items.Count == 1)
                _lbDrives.SelectedIndex = 0;
            _btnOk.Enabled = _lbDrives.SelectedItem != null;
            _lbError.Text = _lbDrives.Items.Count == 0 ? "Съёмный носитель не найден: " + ErrorInfo + "." : string.Empty;
        }
    }
}
