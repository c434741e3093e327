/*
 * Edits one RegisteredSoftware entry in place. The constructor fills the fields from the item and
 * the known software list. Save checks the input, writes it back, registers the entry and clears
 * the auditorium's registration and passport flags before closing with OK. Cancel writes nothing
 * to the item or the store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Kege.Datasource.Data;
using Evvetia.ProtocolEntities.Enums;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Запись о стандартном ПО: название, версия и язык программирования. OK saves the entry
    /// under the current exam; a changed list has to be registered again, and the passport
    /// filled in again.
    /// </summary>
    public class RegisterSoftwareDlg : Form
    {
        private readonly RegisteredSoftware _item;
        private readonly List<Software> _softwares;
        private readonly ComboBox _cbName;
        private readonly TextBox _tbVersion;
        private readonly ComboBox _cbLanguage;

        public RegisterSoftwareDlg(RegisteredSoftware item)
        {
            _item = item;
            _softwares = Core.Loggers.Events.GetSoftwares();

            DialogLayout.Frame(this, "Регистрация стандартного ПО", 480, 200, false);

            _cbName = new ComboBox { Location = new Point(180, 20), Size = new Size(280, 22) };
            _cbName.Items.AddRange(_softwares.Select(s => s.Name).Cast<object>().ToArray());
            // The name box can be edited, so a name outside the known list can be typed. Setting
            // Text rather than SelectedItem keeps such a name.
            _cbName.Text = item.Name;
            _tbVersion = new TextBox { Location = new Point(180, 55), Size = new Size(280, 22), Text = item.Version };
            _cbLanguage = new ComboBox
            {
                Location = new Point(180, 90),
                Size = new Size(280, 22),
                DropDownStyle = ComboBoxStyle.DropDownList
            };
            _cbLanguage.Items.AddRange(System.Enum.GetValues(typeof(ProgrammingLanguage)).Cast<object>().ToArray());
            _cbLanguage.SelectedItem = item.ProgrammingLanguage;

            Controls.Add(new Label { Text = "Программное обеспечение:", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "Версия:", Location = new Point(20, 58), AutoSize = true });
            Controls.Add(new Label { Text = "Язык программирования:", Location = new Point(20, 93), AutoSize = true });
            Controls.Add(_cbName);
            Controls.Add(_tbVersion);
            Controls.Add(_cbLanguage);
            // The OK button has no DialogResult, so the dialog stays open after a failed check
            // until Save sets OK itself.
            DialogLayout.OkCancel(this, "Сохранить", 100, 360, 150).Click += (s, e) => Save();
        }

        private void Save()
        {
            var name = _cbName.Text.Trim();
            // The match is exact on the trimmed name. A typed name not in the list gives null, so
            // there is no version check and SoftwareType keeps its old value.
            var software = _softwares.FirstOrDefault(s => s.Name == name);
            if (name.Length == 0)
            {
                MessageBox.Show(this, "Укажите название программного обеспечения", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A version is required only for known software that asks for one. For unknown names
            // it may be left empty.
            if (software != null && software.VersionRequired && _tbVersion.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Укажите версию программного обеспечения", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var ai = Core.Loggers.Events.GetAuditoriumInfo();
            _item.ExamInfoId = ai.Key;
            _item.Name = name;
            _item.Version = _tbVersion.Text.Trim();
            if (software != null)
            {
                _item.SoftwareType = software.Category;
            }
            // With nothing selected, the item keeps its previous language.
            if (_cbLanguage.SelectedItem != null)
            {
                _item.ProgrammingLanguage = (ProgrammingLanguage)_cbLanguage.SelectedItem;
            }
            Core.Loggers.Events.RegisterSoftware(_item);

            // Any saved change invalidates the earlier registration and passport. Both flags are
            // cleared and saved with the auditorium info, so those steps must be done again.
            ai.SoftwareRegisterd = false;
            ai.IsPassport = false;
            Core.Loggers.Events.SaveAuditoriumInfo(ai, true);
            // DialogResult is set last, so the dialog closes only after the entry and the
            // auditorium info are saved.
            DialogResult = DialogResult.OK;
        }
    }
}
