// Stand-in for the maker's Evvetia.Crypto.UI library (not served by any registry): a panel listing the
// chosen package files. A file is taken only when the metadata reader given to the constructor reads it
// (returns non-null without throwing); the metadata is kept with the file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Evvetia.Crypto.UI
{
    /// <summary>
    /// Builds a panel whose Add button opens a multi-select file dialog, titled with the header
    /// text, and adds each new path whose metadata the reader returns, warning about the rest;
    /// paths already listed are skipped silently. Remove drops the selected path from both the
    /// dictionary and the list box, and Clear empties them together.
    /// </summary>
    public class FullPackageFileSelector : UserControl, IFullPackageFileSelector
    {
        private readonly Func<string, object> _readMetadata;
        private readonly Dictionary<string, dynamic> _files = new Dictionary<string, dynamic>();
        private readonly Label _lbHeader;
        private readonly ListBox _lbFiles;
        private bool _useReservePack;

        public FullPackageFileSelector(Func<string, object> readMetadata)
        {
            _readMetadata = readMetadata;
            Size = new Size(600, 360);

            _lbHeader = new Label { Dock = DockStyle.Top, Height = 30, Padding = new Padding(6, 8, 6, 0) };
            _lbFiles = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            var btnAdd = new Button { Text = "Добавить файл...", Width = 140 };
            var btnRemove = new Button { Text = "Удалить", Width = 100 };
            buttons.Controls.Add(btnAdd);
            buttons.Controls.Add(btnRemove);
            Controls.Add(_lbFiles);
            Controls.Add(buttons);
            Controls.Add(_lbHeader);

            btnAdd.Click += (s, e) => AddFiles();
            btnRemove.Click += (s, e) =>
            {
                if (_lbFiles.SelectedItem is string file)
                {
                    _files.Remove(file);
                    _lbFiles.Items.Remove(file);
                }
            };
            UseReservePack = false;
        }

        public Control Control => this;

        public bool UseReservePack
        {
            get { return _useReservePack; }
            set
            {
                _useReservePack = value;
                _lbHeader.Text = value ? "Выберите файлы резервного пакета" : "Выберите файл интернет-пакета";
            }
        }

        public IDictionary<string, dynamic> Files => _files;

        public void Clear()
        {
            _files.Clear();
            _lbFiles.Items.Clear();
        }

        private void AddFiles()
        {
            using (var dialog = new OpenFileDialog { Multiselect = true, Title = _lbHeader.Text })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                foreach (var file in dialog.FileNames)
                {
                    if (_files.ContainsKey(file))
                        continue;

                    object metadata;
                    try
                    {
                        metadata = _readMetadata(file);
                    }
                    catch (Exception)
                    {
                        metadata = null;
                    }

                    if (metadata == null)
                    {
                        MessageBox.Show(this, $"Файл {Path.GetFileName(file)} не является пакетом или поврежден.", "Выбор файла", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }

                    _files.Add(file, metadata);
                    _lbFiles.Items.Add(file);
                }
            }
        }
    }
}
