/*
 * Lets the technician load, view and delete the certificate package stored for the station's
 * region. The service and the region are fixed in the constructor, and every service call uses
 * that region. After a picked file is loaded or a delete is confirmed, RefreshPackage rebuilds the
 * status line, the certificate list and the delete button from what the service returns. The
 * window thus shows the stored package, not the one that was attempted.
 */
using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Kege.Datasource;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Пакет сертификатов РЦОИ для региона станции: загрузка из файла, просмотр сертификатов и
    /// удаление.
    /// </summary>
    public class CertPackageDlg : Form
    {
        private readonly ICertificatePackageService _service;
        private readonly int _region;
        private readonly Label _lblState;
        private readonly ListView _lvCertificates;
        private readonly Button _btnDelete;

        public CertPackageDlg()
        {
            _service = AutofacBuilder.Get<ICertificatePackageService>();
            // The region is read once, so every load, delete and refresh in this dialog uses the
            // same region code.
            _region = Core.Loggers.Events.GetAuditoriumInfo().AuditoriumInfo.RegionCode;

            DialogLayout.Frame(this, "Пакет сертификатов РЦОИ", 640, 380, false);
            Padding = new Padding(12);

            _lblState = new Label { Dock = DockStyle.Top, Height = 40 };
            _lvCertificates = new ListView
            {
                Dock = DockStyle.Fill,
                View = System.Windows.Forms.View.Details,
                FullRowSelect = true,
                HeaderStyle = ColumnHeaderStyle.Nonclickable
            };
            _lvCertificates.Columns.Add("Владелец сертификата", 420);
            _lvCertificates.Columns.Add("Действителен до", 170);

            var btnLoad = new Button { Text = "Загрузить пакет", Size = new Size(150, 30) };
            btnLoad.Click += (s, e) => LoadPackage();
            _btnDelete = new Button { Text = "Удалить пакет", Size = new Size(150, 30) };
            _btnDelete.Click += (s, e) => DeletePackage();
            var btnClose = new Button { Text = "Закрыть", Size = new Size(150, 30), DialogResult = DialogResult.OK };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // In a right-to-left flow the first control added sits at the right edge, so the row
            // reads Load, Delete, Close from left to right.
            pnlButtons.Controls.Add(btnClose);
            pnlButtons.Controls.Add(_btnDelete);
            pnlButtons.Controls.Add(btnLoad);

            // The fill list is added first, so the top label and the bottom buttons are docked
            // before it and the list takes the space between them.
            Controls.Add(_lvCertificates);
            Controls.Add(_lblState);
            Controls.Add(pnlButtons);
            CancelButton = btnClose;
            // The dialog is filled before it is shown, so it opens with the stored package or with
            // the prompt to load one.
            RefreshPackage();
        }

        private void RefreshPackage()
        {
            var package = _service.GetCertPackage(_region);
            _lvCertificates.Items.Clear();
            // Delete is offered only when a package exists. With no package the list stays empty
            // and only the prompt is shown.
            _btnDelete.Enabled = package != null;
            if (package == null)
            {
                _lblState.Text = "Выполните загрузку пакета с сертификатами РЦОИ.";
                return;
            }
            _lblState.Text = $"Пакет с сертификатами загружен: {package.FileName} от {package.PackageDateTime:dd.MM.yyyy HH:mm}";
            foreach (var certificate in package.Certificates)
            {
                // Each stored certificate is parsed from its raw bytes only to read the simple
                // subject name and the NotAfter date for the two columns.
                var x509 = new X509Certificate2(certificate.Data);
                _lvCertificates.Items.Add(new ListViewItem(new[]
                {
                    x509.GetNameInfo(X509NameType.SimpleName, false),
                    x509.NotAfter.ToString("dd.MM.yyyy HH:mm")
                }));
            }
        }

        private void LoadPackage()
        {
            using (var dialog = new OpenFileDialog { Title = "Выберите файл пакета сертификатов" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // A failed save is reported and the dialog stays open. The refresh below still
                // runs and shows whatever package the service now holds for the region.
                try
                {
                    _service.SaveCertificatePackage(dialog.FileName, _region);
                }
                catch (Exception e)
                {
                    MessageBox.Show(this, "Не удалось загрузить пакет сертификатов: " + e.Message, "Пакет сертификатов",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            RefreshPackage();
        }

        private void DeletePackage()
        {
            // Deletion asks first. On No nothing is changed and no refresh is needed.
            if (MessageBox.Show(this, "Удалить загруженный пакет сертификатов?", "Пакет сертификатов",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _service.DeleteCertificatePackage(_region);
                RefreshPackage();
            }
        }
    }
}
