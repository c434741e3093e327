/*
 * Shows an exam station's technical-readiness checklist as a four-column table. Each check has one
 * row with a status picture, a status word, and a message or button area. Button clicks raise
 * presenter events. Results come back through public setters, which paint the row through
 * SwitchToState and then call LockedProtocol to decide whether the passport button unlocks. Most
 * state is read from and saved to the auditorium info held by Core.Loggers.Events, so the order of
 * reads and saves matters. ValidateForm turns that saved state into one list of unmet steps, and
 * RefreshAllStates reloads every row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Extensions;
using Evvetia.Common.Helper;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Properties;



using Evvetia.Kege.Datasource.Events;
using Evvetia.KEGE.Client.Wizard.Enum;
// ReSharper disable LocalizableElement

namespace Evvetia.KEGE.Client.Wizard.View
{
    /// <summary>
    /// The view is driven from outside through its public setters and events. Besides
    /// ICheckRequirementsView it implements IWizardView, whose Visible member is mapped explicitly
    /// near the end of the class.
    /// </summary>
    public class TechRequirementsView : WizardViewBase, ICheckRequirementsView, IWizardView
    {
        #region private vars
        /// <summary>
        /// The format uses a 24-hour clock.
        /// </summary>
        private const string CheckTimeText = "Подтвердите корректность текущего системного времени: {0:dd.MM.yyyy HH:mm:ss}";

        private System.Threading.Timer _titleTimer;

        private const string CheckRecordMessage = "Не пройдена проверка записи.";

        /// <summary>
        /// Shown by RefreshCdRomState, in the error label and in red, when the drive list it
        /// receives is empty.
        /// </summary>
        private const string NoCdRomFoundMessage =
            "Привод CD-ROM не найден. Подключите привод CD-ROM и нажмите кнопку \"Проверить\"";

        

        private const string NoTokenFoundMessage = "Токен члена ГЭК не найден. Убедитесь, что токен вставлен в работающий\n" +
                                                   " USB-порт и опознан операционной системой. На токене должен гореть красный светодиод.";
        /// <summary>
        /// _cdrow, _fullPackage and _loadKims each hold a table row while it is out of tablePanel.
        /// A null field means the row is on screen, which lets the Set...Enable methods ignore a
        /// second removal.
        /// </summary>
        private Row _cdrow;
        private Row _fullPackage;
        private Row _loadKims;
        /// <summary>
        /// Filled by SwitchLoadKimsToState and read by llAdditional_LinkClicked, which hands both
        /// values to the details dialog.
        /// </summary>
        private List<Control> _messages;
        private bool _notAllFilesLoaded;
        private string NoToken = "Подключите токен к компьютеру, дождитесь когда он будет опознан операционной системой и нажмите «Проверить»";
        /// <summary>
        /// Auditoriums whose RegionCode is in this list are not treated as regional, so they follow
        /// the CD-ROM path just as CSP builds do.
        /// </summary>
        private readonly List<int> _notRegionsCodes = new List<int>()
                                                      {
                                                          77,
                                                          50,
                                                      };
        /// <summary>
        /// Serialises token checks started from the button.
        /// </summary>
        private readonly object _btLocker = new object();
        #endregion

        public TechRequirementsView()
        {
            // Must run first, because every later statement in the constructor touches controls
            // that the designer code creates.
            InitializeComponent();

            // Start of the CD-ROM area: the plain message is shown, while the error label and the
            // drive combo box stay hidden until a check writes to them.
            lbl_CdRomMessage.Visible = true;
            lbCdRomMessageError.Visible = false;
            comboBoxCdRom.Visible = false;

            // The date label gets the current time once, at construction; it is not refreshed
            // afterwards.
            RunTicker();

            // Auditorium info is re-read on every show and hide. The red border marks a source
            // that is not AppData. A missing record counts as AppData.
            VisibleChanged += (s, e) =>
                              {
                                  var hash = Core.Loggers.Events.GetAuditoriumInfo();
                                  // Each show or hide re-enables the whole view, whatever state it
                                  // was left in.
                                  Enabled = true;
                                  if (hash == null || hash.EvvetiaSourceIsAppData)
                                  {
                                      btn_CheckCdRom.BorderColor = Color.Transparent;
                                  }
                                  else
                                  {
                                      btn_CheckCdRom.BorderColor = Color.Red;
                                  }
                                  // The drive combo box is hidden on every show or hide, so a
                                  // drive list from an earlier visit does not stay on screen.
                                  comboBoxCdRom.Visible = false;
                              };

            // Releases the timer when the control is disposed, the same call OnClosing makes.
            Disposed += (sender, args) => StopTicker();

            // Without CSP the token row is removed from the table for the lifetime of this view.
            if (VersionConfiguration.IsUseCsp == false)
            {
                // This runs once, at construction, so later IsUseCsp checks such as the one in
                // RefreshAllStates only need to skip work, not rebuild the row.
                RemoveCspRows();
            }
        }

        /// <summary>
        /// Returns false when no auditorium info is stored. Otherwise AuditoriumInfo must be
        /// non-null.
        /// </summary>
        private bool IsRegion()
        {
            var examInfo = Core.Loggers.Events.GetAuditoriumInfo();
            // Example: a station whose stored RegionCode is 77 or 50 is not regional, while any
            // other code is regional as long as auditorium info exists.
            return examInfo != null && !_notRegionsCodes.Contains(examInfo.AuditoriumInfo.RegionCode);
        }

        /// <summary>
        /// This switches the EVVETIA source row between two modes. Non-CSP regional stations load
        /// KIMs into the AppData folder; all other stations check a CD-ROM. Both branches persist
        /// EvvetiaSourceIsAppData, which VisibleChanged and ValidateForm read later.
        /// </summary>
        private void ConfigureDriverBlock()
        {
            // Both conditions are needed for AppData mode. A CSP build, a region code in
            // _notRegionsCodes or missing auditorium info all lead to the CD-ROM branch. Inside
            // the first branch IsRegion has returned true, so GetAuditoriumInfo is known to be
            // non-null there.
            if (!VersionConfiguration.IsUseCsp && IsRegion())
            {
                lbl_CdRomInfo.Text = "Загрузка КИМ";
                btn_CheckCdRom.Text = "Загрузить";
                var examInfo = Core.Loggers.Events.GetAuditoriumInfo();
                // LoadedEvvetia holds file names relative to the EvvetiaSource folder;
                // EvvetiaIsExists checks each of them on disk.
                var loadedEvvetia = examInfo.LoadedEvvetia;
                if (loadedEvvetia != null && EvvetiaIsExists(loadedEvvetia))
                {
                    // A single space is passed rather than an empty string because SwitchToState
                    // keeps the old text for empty messages; the space clears the visible text.
                    CdRomToState(ImageType.Good, " ");
                    btn_CheckCdRom.BorderColor = Color.Transparent;
                    // The loaded names are joined with ", " under the source row, for example
                    // "Загруженые КИМ a, b" for two files.
                    lbl_CdRomMessage.Text = string.Format("Загруженые КИМ {0}", string.Join(", ", loadedEvvetia));
                }
                else
                {
                    CdRomToState(ImageType.Warning, " ");
                    btn_CheckCdRom.BorderColor = Color.Red;
                    lbl_CdRomMessage.Text = "Выберите папку с КИМ";
                }
                // The AppData mode flag is saved whether or not the listed files were found.
                examInfo.EvvetiaSourceIsAppData = true;
                // Saving here means ValidateForm, VisibleChanged and btn_CheckCdRom_Click later
                // see the same mode this method chose.
                Core.Loggers.Events.SaveAuditoriumInfo(examInfo, true);
            }
            else
            {
                lbl_CdRomInfo.Text = "Привод CD-ROM";
                lbl_CdRomMessage.Text = "Вставьте любой непустой компакт-диск в привод CD-ROM";
                btn_CheckCdRom.Text = "Проверить";
                // Success here only means a source path was saved earlier. The empty drive name
                // tells SetCdRom to show that saved path and not overwrite it.
                SetCdRom(Core.Loggers.Events.GetAuditoriumInfo().EvvetiaSourcePath != null, string.Empty);
                // Read again after SetCdRom. With the empty drive name passed above, SetCdRom
                // saves nothing itself.
                var data = Core.Loggers.Events.GetAuditoriumInfo();
                // Switching to CD-ROM mode drops any EVVETIA list left over from the AppData
                // mode.
                data.LoadedEvvetia = null;
                data.EvvetiaSourceIsAppData = false;
                Core.Loggers.Events.SaveAuditoriumInfo(data, true);
            }
            
        }

        /// <summary>
        /// Every name in the list must exist under %AppData%\EvvetiaSource. The &amp;= does not
        /// short-circuit, so each file is checked. An empty or null list counts as not loaded, and
        /// two names with one missing file give false.
        /// </summary>
        private bool EvvetiaIsExists(List<string> loadedEvvetia)
        {
            // Files are looked up in the current user's roaming application data folder, under
            // EvvetiaSource.
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "EvvetiaSource");
            if (loadedEvvetia == null || !loadedEvvetia.Any())
            {
                return false;
            }
            
            var isLoaded = true;
            // Example: with the list ["a", "b"] where only "a" exists, isLoaded goes true & true =
            // true, then true & false = false, and it stays false for any later names.
            loadedEvvetia.ForEach(f => isLoaded &= File.Exists(Path.Combine(path, f)));
            return isLoaded;
        }

        private void RemoveCspRows()
        {
            // The row index comes from img_Csp's cell position. The removed row is not stored in a
            // field, so unlike the CD-ROM row this view cannot put it back.
            TablePanel.RemoveRow(tablePanel,
                tablePanel.GetPositionFromControl(img_Csp).Row);
        }

        public void StopTicker()
        {
            // The timer field may be null, so it is tested before Dispose; the field itself is
            // left as it is.
            if (_titleTimer != null)
            {
                _titleTimer.Dispose();
            }
        }

        public override void OnClosing()
        {
            StopTicker();
            // After the timer is stopped, the calling thread is blocked for one second before
            // closing goes on.
            Thread.Sleep(1000);
        }
		
        
        

        /// <summary>
        /// All unmet requirements are collected into one message instead of stopping at the first
        /// one. With showMessages false the result only drives the step state, and FCT exams always
        /// pass.
        /// </summary>
        public override bool ValidateForm(bool showMessages)
        {
            // This one copy serves the later checks, while the first two checks call
            // GetAuditoriumInfo again themselves.
            var examInfo = Core.Loggers.Events.GetAuditoriumInfo();
            var validators = new StringBuilder();
            // A missing record counts as unconfirmed, and so does a SystemDateSuccess that is null
            // or false, because GetValueOrDefault turns null into false.
            if (Core.Loggers.Events.GetAuditoriumInfo() == null || !Core.Loggers.Events.GetAuditoriumInfo().SystemDateSuccess.GetValueOrDefault())
            {
                validators.Append("Не подтверждена корректность системного времени\n");
            }
            // The internet package is demanded when no record exists at all, or when the station
            // is online and no FullPackage is saved. Offline stations skip this item.
            if (Core.Loggers.Events.GetAuditoriumInfo() == null || (Core.Loggers.Events.GetAuditoriumInfo().FullPackage == null && Core.Loggers.Events.IsInternet()))
            {
                validators.Append("Необходимо загрузить интернет-пакет\n");
            }
            // A Find picture on the full-package row means its download is still running. This is
            // checked only while online, and it can be reported together with the previous item.
            if (img_FullPackage.ImageType == ImageType.Find && Core.Loggers.Events.IsInternet())
            {
                validators.Append("Необходимо дождаться завершения загрузки интернет-пакета\n");
            }
            if (string.IsNullOrEmpty(examInfo.WorkingDir))
            {
                validators.AppendLine("Необходимо указать рабочую папку экзамена");
            }
            // A EVVETIA source is demanded only for waves below 90. Waves of 90 and above skip
            // both source checks.
            if (examInfo.WaveCode < 90 )
            {
                // CSP or non-regional stations reading from CD need a selected drive. Non-CSP
                // regional stations instead need a non-empty list of loaded KIMs.
                if ((
                     VersionConfiguration.IsUseCsp ||
                     !IsRegion() 
                    ) && (
                    !AutofacBuilder.Get<IConfigurator>().CdRom.IsCdRomSelected &&
                    Core.Loggers.Events.IsCd())
                    )
                {
                    validators.Append("Не указан источник КИМ\n");
                }
                else
                {
                    if (
                        !VersionConfiguration.IsUseCsp &&
                        IsRegion() &&
                        (examInfo.LoadedEvvetia == null || 
                        !examInfo.LoadedEvvetia.Any())
                        )
                    {
                        validators.Append("Не указан источник КИМ\n");
                    }
                }
            }
            // TestEvvetiaShow is the saved result of the technical KIM display check, which must
            // have passed for the form to be valid.
            if (!examInfo.TestEvvetiaShow)
            {
                validators.Append("Не пройдена проверка качества отображения КИМ\n");
            }
            // The certificate package is resolved through the container by the auditorium's region
            // code. A null result means no package is loaded for that region.
            if (AutofacBuilder.Get<ICertificatePackageService>().GetCertPackage(examInfo.AuditoriumInfo.RegionCode) == null)
            {
                validators.Append("Необходимо загрузить пакет сертификатов РЦОИ\n");
            }
            // Offline stations need either the main package or the reserve one.
            if (!Core.Loggers.Events.IsInternet() && examInfo.Package == null && examInfo.GetReservePackage() == null)
            {
                validators.Append("Необходимо загрузить КИМ, доставленные на электронном носителе\n");
            }
            // This item is added whenever no token container is selected; the test itself does not
            // look at IsUseCsp.
            if (Core.Loggers.Events.CspContainerSelected == null)
            {
                validators.Append("Не пройдена проверка токена члена ГЭК\n");
            }
            // This is the same rule RefreshStatePassport uses for a green passport icon: the
            // passport must be formed, and its state must be neither rejected nor unspecified.
            if (!examInfo.IsPassport ||
                examInfo.StatePassport == AnswerState.Отклонен ||
                examInfo.StatePassport == AnswerState.Неуказан)
            {
                // This is the last possible item, so it is appended without a trailing newline.
                validators.Append("Паспорт не сформирован");
            }          
            // Example: with only the time unconfirmed and the passport missing, the text is the
            // header, a blank line, the time item and the passport item, and the method returns
            // false. An FCT exam returns true even when items were collected.
            if (validators.Length > 0 && !Core.Loggers.Events.IsFCTExam())
            {
                // The header is inserted after collection so it appears once, above all items.
                validators.Insert(0, "Не все обязательные действия были выполнены:\n\n");
                
                // With showMessages false, the same failure is returned without any dialog, as
                // RefreshVerificationInfo needs.
                if (showMessages)
                {
                    MessageBox.Show(this, validators.ToString(),
                        "Проверка выполнения действий на форме",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false; 
            }
            return true;
        }

        /// <summary>
        /// An empty cdRom means "reuse the saved path". A non-empty name replaces
        /// EvvetiaSourcePath. On failure the message text is left as it was, and only the
        /// selection flag and border change.
        /// </summary>
        public void SetCdRom(bool success, string cdRom)
        {
            // The button is disabled by RefreshCdRomState or the combo box handler while a drive
            // is checked. It is enabled again here for either result.
            btn_CheckCdRom.Enabled = true;

            if (success)
            {
                lbCdRomMessageError.ForeColor = Color.FromName("242; 242; 242");
                // Example: SetCdRom(true, "E:\\") reports that drive and saves it as the source
                // path. SetCdRom(true, "") instead reports whatever path was saved earlier.
                CdRomToState(ImageType.Good,
                    $"Проверка привода CD-ROM {(cdRom.Length == 0 ? Core.Loggers.Events.GetAuditoriumInfo().EvvetiaSourcePath : cdRom)} успешно завершена.");
                // The drive list is hidden once a drive passes, so the row shows only the success
                // text.
                comboBoxCdRom.Visible = false;
                if (!string.IsNullOrEmpty(cdRom))
                {
                    var exam = Core.Loggers.Events.GetAuditoriumInfo();
                    exam.EvvetiaSourcePath = cdRom;
                    Core.Loggers.Events.SaveAuditoriumInfo(exam, true);
                }

            }
            // The configurator flag follows the result in both directions, so a failed check
            // clears an earlier selection.
            AutofacBuilder.Get<IConfigurator>().CdRom.IsSelected = success;
            btn_CheckCdRom.BorderColor = success ? Color.Transparent : Color.Red;
        }

        /// <summary>
        /// This may be called off the UI thread, hence DoInvoke. Journal writes go to the pool so
        /// the UI thread does not wait on them.
        /// </summary>
        public void OnEvvetiaCopyCompleted(string message, bool isSuccess)
        {

            // Every step below touches controls, so the whole body runs through DoInvoke.
            this.DoInvoke(() =>
                          {
                              // Enabled again whatever the result, so the user can retry after a
                              // failed copy.
                              btn_CheckCdRom.Enabled = true;
                              if (isSuccess)
                              {
                                  // On success the row turns Good, the message is black, and the
                                  // border is cleared.
                                  lbCdRomMessageError.ForeColor = Color.Black;
                                  CdRomToState(ImageType.Good, message);
                                  btn_CheckCdRom.BorderColor = Color.Transparent;
                                  TaskPool.WorkItem(()=> AutofacBuilder.Get<IVoiceDatasourceService>()
                                      .SaveJournal(ActionEnum.GozReadyToExam.Set(Environment.SpecialFolder.ApplicationData)));
                                  // After a successful copy the step completion is re-evaluated
                                  // silently.
                                  RefreshVerificationInfo();
                              }
                              else
                              {
                                  // On failure the row stays at Warning, with the message in red
                                  // in the error label and a red button border.
                                  CdRomToState(ImageType.Warning, message);
                                  lbCdRomMessageError.ForeColor = Color.Red;
                                  btn_CheckCdRom.BorderColor = Color.Red;
                                  TaskPool.WorkItem(() => AutofacBuilder.Get<IVoiceDatasourceService>()
                                      .SaveJournal(ActionEnum.GozReadyToExam.Set("Не удалось загрузить КИМ")));
                              }
                          });
        }

        /// <summary>
        /// null means not yet chosen: the state is Warning, and the default prompt replaces any msg
        /// passed. true maps to Good and false to Bad.
        /// </summary>
        public void SetWorkingDirectoryState(bool? success, string msg = null)
        {
            // An empty msg is replaced before the UI call. For a null success the text is replaced
            // again below anyway.
            if (string.IsNullOrEmpty(msg))
            {
                msg = "Выберите рабочую папку экзамена для сохранения файлов-вложений к КИМ";
            }
            this.DoInvoke(() =>
                        {
                            lblWorkingDirState.Text = msg;
                            // Example: true gives Good, false gives Bad, and null gives Warning.
                            var state = success.HasValue ? (success.GetValueOrDefault() ? ImageType.Good : ImageType.Bad) : ImageType.Warning;
                            if (!success.HasValue)
                            {
                                // Whatever message came in, a not-yet-chosen folder always shows
                                // the default prompt.
                                lblWorkingDirState.Text = "Выберите рабочую папку экзамена для сохранения файлов-вложений к КИМ";
                            }
                            SwitchToState(state, null, img_WorkingDir, lblWorkingDirStatus, null,null, lblWorkingDirState);
                            // Of the two red states, only Bad can come from this method. A false
                            // result turns the border red, while true or null leaves it black.
                            btn_SetWorkingDir.BorderColor = state == ImageType.Bad || state == ImageType.HasValue ? Color.Red : Color.Black;
                            // The technical EVVETIA view becomes available only once the working
                            // folder is Good.
                            btn_showEvvetia.Enabled =  state == ImageType.Good;
                            // Re-evaluates the passport button after this row changes.
                            LockedProtocol();
                        });
        }

        public void SetSoftwareRegisterd(bool isSuccess)
        {
            this.DoInvoke(()=>{
                // A failed registration maps to HasValue, not Bad. The status label therefore
                // keeps its earlier text, while the button border still turns red.
                var state = isSuccess ? ImageType.Good : ImageType.HasValue;
                // The label text follows the result directly, unlike the status word, which
                // SwitchToState leaves alone for HasValue.
                lblRegAppsState.Text = isSuccess
                    ? "Регистрация стандартного ПО выполнена"
                    : "Выполните регистрацию установленного стандартного ПО, предоставляемого участнику экзамена";
                SwitchToState(state, null, img_RegApps, lblRegAppsStatus, null,null, lblRegAppsState);
                // Black on success, red on failure, matching the text chosen above.
                btnRegApps.BorderColor = !isSuccess ? Color.Red : Color.Black;
                LockedProtocol();
            });
        }

        /// <summary>
        /// There are three cases: several drives are offered in the combo box, a single drive is
        /// selected automatically, and no drives shows the connect-drive message. Each case is
        /// written to the journal.
        /// </summary>
        public void RefreshCdRomState(List<string> items)
        {
            this.DoInvoke(delegate
                          {
                              // Every refresh starts the row at Warning. With a USB source,
                              // SwitchCdRomToState paints it Good instead.
                              SwitchCdRomToState(ImageType.Warning);
                              // The message panel is shown for every list size, including an empty
                              // one.
                              pnl_CheckCdRom.Visible = true;
                              if (items.Count > 1)
                              {
							  
                                  lbl_CdRomMessage.Visible = true;
                                  lbl_CdRomMessage.ForeColor = Color.Black;
                                  // The handler is detached while the data source is rebound and
                                  // the index reset to -1. This stops the rebinding from selecting
                                  // a drive on the user's behalf.
                                  comboBoxCdRom.SelectedIndexChanged -= comboBoxCdRom_SelectedIndexChanged;
                                  CdRomToState(ImageType.Warning, "Выберите привод CD-ROM для проверки:");
                                  comboBoxCdRom.Visible = true;
                                  // The combo box is placed 5 px right of the message label and 3
                                  // px higher, so both sit on one line.
                                  comboBoxCdRom.Location = new Point(
                                      lbCdRomMessageError.Location.X + lbCdRomMessageError.Width + 5,
                                      lbCdRomMessageError.Location.Y - 3);
                                  // The combo box is bound to the list exactly as passed, in the
                                  // same order.
                                  comboBoxCdRom.DataSource = items;
                                  comboBoxCdRom.SelectedIndex = -1;
                                  comboBoxCdRom.SelectedIndexChanged += comboBoxCdRom_SelectedIndexChanged;
                                  // All drive names go to the journal as one comma-separated
                                  // string, for example "D:\, E:\".
                                  TaskPool.WorkItem(()=> AutofacBuilder.Get<IVoiceDatasourceService>()
                                      .SaveJournal(ActionEnum.GozReadyToExam.Set(String.Join(", ", items.ToArray()))));
                              }
                              else if (items.Count == 1)
                              {
                                  lbCdRomMessageError.ForeColor = Color.Black;
                                  // The button stays disabled until the selected drive's check
                                  // result arrives through SetCdRom.
                                  btn_CheckCdRom.Enabled = false;
                                  // The row stays at Warning until the presenter's check answers
                                  // through SetCdRom.
                                  CdRomToState(ImageType.Warning, "Найден привод CD-ROM "+items[0]);
                                  // With one drive there is nothing to choose, so the check for
                                  // that drive is raised at once.
                                  OnSelectCdRom(items[0]);
                                  TaskPool.WorkItem(()=> AutofacBuilder.Get<IVoiceDatasourceService>()
                                      .SaveJournal(ActionEnum.GozReadyToExam.Set(items[0])));
                              }
                              else
                              {
                                  pnl_CheckCdRom.Visible = true;
                                  // Uses CdRomToState, so the text lands in the error label, which
                                  // is then coloured red.
                                  CdRomToState(ImageType.Warning, NoCdRomFoundMessage);
                                  lbCdRomMessageError.ForeColor = Color.Red;
                                  TaskPool.WorkItem(()=> AutofacBuilder.Get<IVoiceDatasourceService>()
                                      .SaveJournal(ActionEnum.GozReadyToExam.Set("Если не найдено ни одного CdRom")));
                              }
                          });
        }

        /// <summary>
        /// An index of -1, left by rebinding, is ignored. Only a real user choice starts the check.
        /// </summary>
        private void comboBoxCdRom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both tests skip the empty selection that follows rebinding, so only a real pick
            // raises OnSelectCdRom.
            if (comboBoxCdRom.SelectedItem != null && Convert.ToInt32(comboBoxCdRom.SelectedIndex) >= 0)
            {
                // Disabled until SetCdRom reports the result for the chosen drive.
                btn_CheckCdRom.Enabled = false;
                OnSelectCdRom(comboBoxCdRom.SelectedItem.ToString());
            }
        }
		
		

        public void RefreshEvvetiaShowCheck(bool hasTestShow)
        {
            this.DoInvoke(() =>
                          {
                              // A completed display check turns the row Good; otherwise it asks
                              // the user to run the check.
                              if (hasTestShow)
                              {
                                  SwitchShowEvvetiaToState(ImageType.Good,
                                      "Проверка корректности работы "+
                                      "с техническим КИМ выполнена");
                              }
                              else
                              {
                                  SwitchShowEvvetiaToState(ImageType.Warning,
                                      "Проверьте корректность работы с техническим КИМ");
                              }
                              // The technical-KIM picture is one of those LockedProtocol reads, so
                              // the passport button is re-evaluated here.
                              LockedProtocol();
                          });
        }

        /// <summary>
        /// This runs on a pool thread. TryEnter drops a click made while a check is still running
        /// instead of queuing it, and OnTestCrypto runs synchronously while the lock is held. The
        /// button is enabled again by RefreshTokenState.
        /// </summary>
        private void btn_CheckCrypto_Click(object sender, EventArgs e)
        {
            // The whole handler runs off the UI thread, so a slow token check does not block the
            // form.
            TaskPool.WorkItem(() =>
                              {
                                  // A second click while a check is running finds the lock taken
                                  // and does nothing.
                                  if (Monitor.TryEnter(_btLocker))
                                  {
                                      // This goes through DoInvoke because the code is running on
                                      // a pool thread.
                                      this.DoInvoke(()=>btn_CheckCrypto.Enabled = false);
                                      
                                      // The row is put into Find and the token hint is shown
                                      // before the check starts.
                                      AppManager.Invoke(() =>
                                                        {
                                                            SwitchCryptoToState(ImageType.Find);
                                                            lbl_CheckTokenNeeded.Visible = true;
                                                        });
                                      // The journal write is queued as a separate item, so it does
                                      // not run under the lock.
                                      TaskPool.WorkItem(() => AutofacBuilder.Get<IVoiceDatasourceService>()
                                          .SaveJournal(ActionEnum.ProverkaCsp.Set()));
                                      OnTestCrypto();
                                      // Released after OnTestCrypto returns, which lets the next
                                      // click start a new check.
                                      Monitor.Exit(_btLocker);
                                  }
                              });
        }

        /// <summary>
        /// The view parts are refreshed synchronously on the UI thread. The presenter callbacks are
        /// then queued on pool threads, and their results return through the DoInvoke-based
        /// setters.
        /// </summary>
        public void RefreshAllStates()
        {
            this.DoInvoke(() =>
                          {
                              // These three calls read and write the auditorium info on the UI
                              // thread. ConfigureDriverBlock runs first and saves
                              // EvvetiaSourceIsAppData, which the later reads then see.
                              ConfigureDriverBlock();
                              RefreshStateActiveCode();
                              RefreshStatePassport();
                             
                              // Each presenter callback is queued as its own work item, so the
                              // callbacks can finish in any order.
                              TaskPool.WorkItem(OnRefreshSystemDateState);
                              TaskPool.WorkItem(OnRefreshRecordCheck);
                              TaskPool.WorkItem(OnRefreshEvvetiaShowCheck);
                              // The token is re-bound only in CSP builds, matching the
                              // constructor, which removes the token row otherwise.
                              if (VersionConfiguration.IsUseCsp)
                              {
                                  TaskPool.WorkItem(OnReBindCrypto);
                              }

                             
                          });
        }

        /// <summary>
        /// This method has no DoInvoke, so it must be called on the UI thread. ImageType is
        /// assigned besides the picture because LockedProtocol reads it.
        /// </summary>
        public void RefreshCertPackageState(CertPackage package)
        {
            if (package != null)
            {
                // Both SetImage and ImageType are set, one for the picture and one for
                // LockedProtocol.
                img_CertPackage.SetImage(ImageType.Good);
                img_CertPackage.ImageType = ImageType.Good;
                lbl_CertPackageStatus.Text = "Выполнено";
            }
            else
            {
                img_CertPackage.SetImage(ImageType.Warning);
                img_CertPackage.ImageType = ImageType.Warning;
                lbl_CertPackageStatus.Text = "Ожидание";
            }

            // Checked again separately, so the button and message text follow the same null test
            // as the picture.
            if(package != null)
            {
                btnViewCert.BorderColor = Color.Transparent;
                lbl_CertPackageState.Text = "Пакет с сертификатами загружен: " + package.FileName;
                
            }
            else
            {
                lbl_CertPackageState.Text = "Выполните загрузку пакета с сертификатами РЦОИ";
                btnViewCert.BorderColor = Color.Red;
            }
            // Called last, after the certificate picture is final.
            LockedProtocol();
        }

       

        /// <summary>
        /// A null confirmation means the token was never checked: the row shows a warning and the
        /// hint is hidden. A false confirmation shows the warning together with the hint.
        /// </summary>
        public void RefreshTokenState()
        {
            this.DoInvoke(() => 
                          {
                              // Re-enables the button that btn_CheckCrypto_Click disabled during
                              // the check.
                              btn_CheckCrypto.Enabled = true;
                              // Made visible here, then overridden by each branch below.
                              lbl_CheckTokenNeeded.Visible = true;
                              var info = Core.Loggers.Events.GetAuditoriumInfo();
                              if (info.IsConfirmedCspContainer == null)
                              {
                                  SwitchCryptoToState(ImageType.Warning, string.Empty);
                                  lbl_CheckTokenNeeded.Visible = false;
                              }
                              else
                              {
                                  SwitchCryptoToState(info.IsConfirmedCspContainer.GetValueOrDefault()
                                      ? ImageType.Good
                                      : ImageType.Warning, string.Empty);
                                  // Example: a stored true gives Good with the hint hidden, and a
                                  // stored false gives Warning with the hint shown.
                                  lbl_CheckTokenNeeded.Visible = !(info.IsConfirmedCspContainer.GetValueOrDefault());
                              }
                              LockedProtocol();
                          });
        }

        /// <summary>
        /// Used while a worker process runs, so buttons cannot start a second action.
        /// </summary>
        private void DisableControls(bool disable)
        {
            // The wizard's navigation buttons and the two check buttons are switched together, so
            // none can start a second action while a process runs.
            WizardButtonsControl.DisableButtons(disable);
            btn_CheckCrypto.Enabled = !disable;
            btn_CheckCdRom.Enabled = !disable;

        }

        private void SwitchCdRomToState(ImageType state)
        {
            // An empty message keeps the current lbl_CdRomMessage text, so only the picture,
            // status word and colours change.
            SwitchCdRomToState(state,String.Empty);
        }

        /// <summary>
        /// With a USB source every requested state, including Find, is shown as Good.
        /// </summary>
        private void SwitchCdRomToState(ImageType state, string message)
        {
            if (Core.Loggers.Events.IsUsb())
            {
                // The override replaces the state before painting, so callers cannot show Find,
                // Warning or Bad on a USB source through this method.
                state = ImageType.Good;
            }
            // The message goes to lbl_CdRomMessage, not to the error label that CdRomToState uses.
            SwitchToState(state, message, img_CdRom, lbl_CdRomStatus, lbl_CdRomMessage, null,lbl_CdRomInfo);
        }

        /// <summary>
        /// This writes to the error label rather than lbl_CdRomMessage, always makes that label
        /// visible, and does not apply the USB override.
        /// </summary>
        private void CdRomToState(ImageType state, string message)
        {
            
            // The error label is forced visible because the constructor hides it.
            lbCdRomMessageError.Visible = true;
            SwitchToState(state, message, img_CdRom, lbl_CdRomStatus, lbCdRomMessageError, null, lbl_CdRomInfo);
        }

        private void SwitchCryptoToState(ImageType state)
        {
            SwitchCryptoToState(state, String.Empty);
        }

        private void SwitchCryptoToState(ImageType state, string message)
        {
            // The "check in presence" hint stays visible for every state except Good.
            lbl_CheckCryptoError.Visible = state != ImageType.Good;
            // The border is red only for Bad and HasValue; Find, Warning and Good leave it black.
            btn_CheckCrypto.BorderColor = state == ImageType.Bad || state == ImageType.HasValue ? Color.Red : Color.Black;
            // No message label is passed, so the message argument has no effect on this row.
            SwitchToState(state, message, img_Csp, lbl_CspStatus, null, null, lbl_CryptoInfo);
                     
        }

        /// <summary>
        /// This is the shared renderer for a status row. Only Bad colours the labels red, and null
        /// ctrlMessage or cbb arguments are skipped.
        /// </summary>
        private void SwitchToState(ImageType state, string message, CustomPictureBox img, Label ctrlStatus,Label ctrlMessage, RedComboBox cbb,Label lblInfo)
        {
            img.SetImage(state);
            // The info and status labels are red only for Bad. Warning and HasValue keep them
            // black.
            lblInfo.ForeColor = state == ImageType.Bad ? Color.Red : Color.Black;
            ctrlStatus.ForeColor = state == ImageType.Bad ? Color.Red : Color.Black;
            if (ctrlMessage != null)
            {
                ctrlMessage.ForeColor = state == ImageType.Bad ? Color.Red : Color.Black;
            }

            if (cbb != null)
            {
                cbb.BorderColor = state != ImageType.Good ? Color.Red : Color.Black;
            }

            if (ctrlMessage != null)
            {
                // An empty or null message keeps the label's current text. Callers that need to
                // blank the label pass a single space instead.
                ctrlMessage.Text = !String.IsNullOrEmpty(message) ? message : ctrlMessage.Text;
            }
            // Only Find, Warning, Bad and Good set a status text. HasValue and any other state
            // change the picture and colours but leave the previous status text in place.
            switch (state)
            {
                case ImageType.Find:
                    ctrlStatus.Text = "Проверка ...";
                    break;
                case ImageType.Warning:
                    ctrlStatus.Text = "Замечание";
                    break;
                case ImageType.Bad:
                    ctrlStatus.Text = "Ошибка";
                    break;
                case ImageType.Good:
                    ctrlStatus.Text = "Выполнено";
                    break;
            }
        }

        /// <summary>
        /// A removed row is kept in _cdrow so it can be reinserted later; null means the row is
        /// currently shown. Disabling twice does nothing, and enabling always reinserts the row at
        /// index 2.
        /// </summary>
        public void SetCdRomEnable(bool enable)
        {
            if (enable)
            {
                if (_cdrow != null)
                {
                    // Index 2 is where the designer places the CD-ROM controls, so the row goes
                    // back to its original place.
                    TablePanel.InsertRow(tablePanel, 2, _cdrow.Controls.ToArray(), _cdrow.Rs);

                    _cdrow = null;
                }
            }
            else if (_cdrow == null)
            {
                // The row to remove is found from img_CdRom's current row, not from a fixed index,
                // since other rows may have moved.
                _cdrow = TablePanel.RemoveRow(tablePanel, tablePanel.GetRow(img_CdRom));
            }
        }

        /// <summary>
        /// SetDemoEnabled shares the _fullPackage field, so either method can restore the row
        /// removed by the other.
        /// </summary>
        public void SetFullPackageEnable(bool enable)
        {
            if (enable)
            {
                if (_fullPackage != null)
                {
                    // The full-package row is reinserted at index 2, the same index SetCdRomEnable
                    // uses.
                    TablePanel.InsertRow(tablePanel, 2, _fullPackage.Controls.ToArray(), _fullPackage.Rs);

                    _fullPackage = null;
                }
            }
            else if (_fullPackage == null)
            {
                // Located through img_FullPackage, as in SetDemoEnabled.
                _fullPackage = TablePanel.RemoveRow(tablePanel, tablePanel.GetRow(img_FullPackage));
            }
        }

        /// <summary>
        /// Same body as SetFullPackageEnable: both work on _fullPackage and img_FullPackage.
        /// </summary>
        public void SetDemoEnabled(bool enabled)
        {
            if (enabled)
            {
                if (_fullPackage != null)
                {
                    TablePanel.InsertRow(tablePanel, 2, _fullPackage.Controls.ToArray(), _fullPackage.Rs);

                    _fullPackage = null;
                }
            }
            else if (_fullPackage == null)
            {
                _fullPackage = TablePanel.RemoveRow(tablePanel, tablePanel.GetRow(img_FullPackage));
            }
        }

        /// <summary>
        /// Loaded KIMs are reinserted at the passport row's current index.
        /// </summary>
        public void SetLoadKimsEnable(bool enable)
        {
            if (enable)
            {
                if (_loadKims != null)
                {
                    // In the designer, the loaded-KIMs row (row 10) sits directly before the
                    // passport row (row 11).
                    TablePanel.InsertRow(tablePanel, tablePanel.GetRow(imgPassport), _loadKims.Controls.ToArray(), _loadKims.Rs);

                    _loadKims = null;
                }
            }
            else if (_loadKims == null)
            {
                // Located through imgLoadKims' current row.
                _loadKims = TablePanel.RemoveRow(tablePanel, tablePanel.GetRow(imgLoadKims));
            }
        }

        public override void SizeChanged()
        {
            // The column widths are read and applied on the UI thread.
            this.DoInvoke(RedrawTablePanels);
        }

        /// <summary>
        /// Column 3 is the percent-sized message column, and 80 px of it is reserved. With a width
        /// of 973 the maximum width is 893. A height of 0 means no height limit.
        /// </summary>
        private void RedrawTablePanels()
        {
            var widths = tablePanel.GetColumnWidths();
            pnlCheckCD.MaximumSize = new Size(widths[3] - 80, 0);
            // The message label gets the same limit as its panel, so long text wraps inside column
            // 3.
            lbl_CdRomMessage.MaximumSize = new Size(widths[3] - 80, 0);
        }

        /// <summary>
        /// Called after a successful copy and after any worker process ends, so the step state
        /// follows the saved data.
        /// </summary>
        private void RefreshVerificationInfo()
        {
            // Silent validation decides whether the wizard step counts as completed.
            this.DoInvoke(() => SetStepCompleted(ValidateForm(false)));
        }

        public override void StartProcess()
        {
            // Locks the buttons until CompleteProcess or CancelProcess runs.
            DisableControls(true);
        }

        public override void CompleteProcess(WorkerProcessorArg workerProcessorArg)
        {
            // Completion and cancellation both unlock the buttons and re-validate silently.
            DisableControls(false);
            RefreshVerificationInfo();
        }

        public override void CancelProcess(WorkerProcessorArg workerProcessorArg)
        {
            // Same as completion: the result is decided by ValidateForm, not by how the process
            // ended.
            DisableControls(false);
            RefreshVerificationInfo();
        }

        /// <summary>
        /// Find is shown before the work starts. Regional non-CSP stations copy the archive into
        /// AppData; every other station rescans its drives.
        /// </summary>
        private void btn_CheckCdRom_Click(object sender, EventArgs e)
        {
            // Find is shown before the presenter is called, so the row shows a check in progress.
            // With a USB source, Good is shown instead.
            SwitchCdRomToState(ImageType.Find);
            TaskPool.WorkItem(()=> AutofacBuilder.Get<IVoiceDatasourceService>()
                .SaveJournal(ActionEnum.EvvetiaLoad.Set()));
            // Same mode test as ConfigureDriverBlock, so the button's caption and its action
            // match.
            if (!VersionConfiguration.IsUseCsp && IsRegion())
            {
                var examInfo = Core.Loggers.Events.GetAuditoriumInfo();
                // Example: wave 85 in region 23 passes 23, while wave 95 passes null. This matches
                // ValidateForm, which demands a source only below wave 90.
                OnCopyEvvetiaArchive(examInfo.ExamDateDate, examInfo.SubjectCode,
                   examInfo.WaveCode < 90 ? (int?)examInfo.AuditoriumInfo.RegionCode : null);
            }
            else
            {
                // Outside AppData mode, the presenter is asked to report the drives, and the
                // answer comes back through RefreshCdRomState.
                OnRefreshCdRomState();
            }
        }

        /// <summary>
        /// This writes the current time once per call and does not keep updating the label.
        /// </summary>
        public void RunTicker()
        {
            // CheckTimeText puts day, month and year with a 24-hour time into the label; DoInvoke
            // moves the write to the UI thread.
            this.DoInvoke(() => _lblCurrentDate.Text = string.Format(CheckTimeText, DateTime.Now));
        }


        #region Действия

        /// <summary>
        /// The Find state stays until the result comes back through RefreshEvvetiaShowCheck.
        /// </summary>
        private void redButton1_Click(object sender, EventArgs e)
        {
            SwitchShowEvvetiaToState(ImageType.Find);
            if (OnShowDemo != null)
            {
                OnShowDemo();
            }
        }

        private void SwitchSystemDateToState(ImageType state)
        {
            // No message label is passed, so only the picture, the status word and the colours
            // change.
            SwitchToState(state, null, imgDateStatus, _lblSystemDateStatus, null, null, _lblSystemDate);
        }

        public void SwitchFullPackageToState(ImageType state, string message = null)
        {
            this.DoInvoke(() =>
                          {
                              // A null message keeps lblFullPackageMessage's current text.
                              SwitchToState(state, message, img_FullPackage, lbl_FullPackageStatus, lblFullPackageMessage,
                                  null, lbl_FullPackageInfo);
                              // Red border for Bad and HasValue, transparent otherwise; this
                              // button has no black state.
                              rbLoadFullPackage.BorderColor = state == ImageType.Bad || state == ImageType.HasValue ? Color.Red : Color.Transparent;
                              LockedProtocol();
                          });
        }

        public void SwitchLoadKimsToState(ImageType state, string message, List<Control> messages, bool notAllFilesLoaded)
        {
            this.DoInvoke(() =>
                          {
                              // Both values are kept for the details link. A later call replaces
                              // them, including with null.
                              _messages = messages;
                              _notAllFilesLoaded = notAllFilesLoaded;
                              // The link is shown only when there is at least one message, the
                              // same test its click handler repeats.
                              llAdditional.Visible = messages != null && messages.Any();
                              SwitchToState(state, message, imgLoadKims, lblLoadKimsStatus, lblLoadKimsMessage,
                                  null, lblLoadKimsInfo);
                              // Same red rule as the full-package button.
                              rbLoadKims.BorderColor = state == ImageType.Bad || state == ImageType.HasValue ? Color.Red : Color.Transparent;
                              LockedProtocol();
                          });
        }

        private void SwitchShowEvvetiaToState(ImageType state)
        {
            SwitchShowEvvetiaToState(state, null);
        }

        private void SwitchShowEvvetiaToState(ImageType state, string message)
        {
            // Red border for Bad and HasValue, black for the rest.
            btn_showEvvetia.BorderColor = state == ImageType.Bad || state == ImageType.HasValue ? Color.Red : Color.Black;
            SwitchToState(state, message, img_ShowEvvetia, lbl_EvvetiaShowStatus, lblCheckShowEvvetia, null,lbl_EvvetiaShowStatus);
            
        }

        /// <summary>
        /// The row turns Good once OnStoreActivationCode returns, without checking any result.
        /// Cancelling the folder dialog changes nothing.
        /// </summary>
        private void bt_SaveActivationCode_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialogBox = new FolderBrowserDialog();
            // Nothing runs unless the user confirms a folder.
            if (dialogBox.ShowDialog() == DialogResult.OK)
            {
                if (OnStoreActivationCode != null)
                {
                    // The chosen folder path goes to the presenter. The row is then marked done
                    // without checking what the handler did.
                    OnStoreActivationCode(dialogBox.SelectedPath);
                    // The picture and ImageType are set together, matching RefreshStateActiveCode.
                    img_ActivationCode.SetImage(ImageType.Good);
                    img_ActivationCode.ImageType = ImageType.Good;
                    lb_ActivationCodeStatus.Text = "Выполнено";
                    var exam = Core.Loggers.Events.GetAuditoriumInfo();
                    // Setting IsChange makes the next RefreshStatePassport reset the passport to
                    // unspecified and save it, so storing the activation code forces the passport
                    // to be filled in again.
                    exam.AuditoriumInfo.IsChange = exam.ActivatiCodeState = true;
                    Core.Loggers.Events.SaveAuditoriumInfo(exam, true);
                }

            }
        }

        public void  SetActivationCode(String value)
        {
            // Only the label changes; the row status is set by the callers.
            lb_ActivationCode.Text = value;
        }

        /// <summary>
        /// Cancelling the dialog leaves everything unchanged. Only "not signed" and "has remarks"
        /// save the passport. "Rejected" changes the picture but not ImageType.
        /// </summary>
        private void redButton1_Click_1(object sender, EventArgs e)
        {
            // Disposed at the end, as the software dialog (see RegAppsPresenter) is.
            using var passport = new PassportStation { StartPosition = FormStartPosition.CenterScreen };
            if (passport.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen state's description is shown before the switch runs, whichever branch
                // follows.
                lbPassportText.Text = passport.AnswerState.GetDescription(", ");
                switch (passport.AnswerState)
                {
                    // "Not signed" saves the passport through OnSavePassort first, then marks the
                    // row done and reports the state.
                    case AnswerState.НеПодписан:
                        OnOnSavePassort();
                        imgPassport.SetImage(ImageType.Good);
                        imgPassport.ImageType = ImageType.Good;
                        lb_Passport.Text = "Выполнено";
                        lbPassportText.ForeColor = Color.Black;
                        cmdPassport.BorderColor = Color.Transparent;
                        OnAnswerState(AnswerState.НеПодписан);
                        break;
                    // "Signed" marks the row done and reports the state, but raises no save.
                    case AnswerState.Подписан:
                        imgPassport.SetImage(ImageType.Warning);
                        imgPassport.SetImage(ImageType.Good);
                        imgPassport.ImageType = ImageType.Good;
                        lb_Passport.Text = "Выполнено";
                        lbPassportText.ForeColor = cmdPassport.BorderColor = Color.Black;
                        OnAnswerState(AnswerState.Подписан);
                        break;
                    case AnswerState.Отклонен:
                        imgPassport.SetImage(ImageType.Warning);
                        lb_Passport.Text = "Не выполнено";
                        lbPassportText.ForeColor = cmdPassport.BorderColor = Color.Red;
                        OnAnswerState(AnswerState.Отклонен);
                        break;
                    // "Has remarks" saves the passport and counts as done, but its text and border
                    // are red.
                    case AnswerState.ЕстьЗамечания:
                        OnOnSavePassort();
                        imgPassport.SetImage(ImageType.Good);
                        imgPassport.ImageType = ImageType.Good;
                        lb_Passport.Text = "Выполнено";
                        lbPassportText.ForeColor = cmdPassport.BorderColor = Color.Red;
                        OnAnswerState(AnswerState.ЕстьЗамечания);
                        break;
                }
            }
        }

        /// <summary>
        /// The delegate is copied to a local first so the null test and the call see the same
        /// value.
        /// </summary>
        private void OnOnSavePassort()
        {
            Action action = OnSavePassort;
            if (action != null) action();
        }

        public void RefreshStatePassport()
        {
            // The record is read once, and the same object is changed and saved below.
            var info = Core.Loggers.Events.GetAuditoriumInfo();
            // IsChange is not cleared here, so every call made while it stays set clears the
            // passport again and saves it.
            if (info.AuditoriumInfo.IsChange)
            {
                // The picture is reset to Warning and the flags are cleared before saving, so
                // ValidateForm and LockedProtocol see an unformed passport.
                imgPassport.SetImage(ImageType.Warning);
                imgPassport.ImageType = ImageType.Warning;
                info.IsPassport = false;
                info.StatePassport = AnswerState.Неуказан;
                Core.Loggers.Events.SaveAuditoriumInfo(info, true);
                LockedProtocol();
            }
            // The text is taken from the state after any reset above, so a reset shows the
            // unspecified state.
            lbPassportText.Text = info.StatePassport.GetDescription(", ");
            // Example: IsPassport true with state Подписан gives Good and "Выполнено". The same
            // with Отклонен, or any state with IsPassport false, gives HasValue and "Замечание".
            imgPassport.SetImage(info.IsPassport  && info.StatePassport != AnswerState.Отклонен && info.StatePassport != AnswerState.Неуказан
                ? ImageType.Good
                : ImageType.HasValue);

            lb_Passport.Text = info.IsPassport && info.StatePassport != AnswerState.Отклонен && info.StatePassport != AnswerState.Неуказан ? "Выполнено" : "Замечание";
            // Отклонен and Неуказан have no case, so their text and border keep whatever colours
            // earlier code left.
            switch (info.StatePassport)
            {
                case AnswerState.НеПодписан:
                    lbPassportText.ForeColor = cmdPassport.BorderColor = Color.Black;
                    break;
                case AnswerState.Подписан:
                    lbPassportText.ForeColor = cmdPassport.BorderColor = Color.Black;
                    break;
                case AnswerState.ЕстьЗамечания:
                    lbPassportText.ForeColor = cmdPassport.BorderColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// BeginInvoke posts the update and returns without waiting. A null SystemDateSuccess is
        /// shown as a warning, just like false.
        /// </summary>
        public void RefreshSystemDateState(ExamInfo examInfo)
        {
            this.BeginInvoke(() =>
                        {
                            // The box is ticked only for a stored true; null and false both leave
                            // it clear.
                            _cbSystemDate.Checked = examInfo.SystemDateSuccess.HasValue && examInfo.SystemDateSuccess.Value;
                            if (examInfo.SystemDateSuccess.HasValue)
                            {
                                if (examInfo.SystemDateSuccess.Value)
                                {
                                    SwitchSystemDateToState(ImageType.Good);
                                    Logger.Info("Проверка системного времени Good");
                                }
                                else
                                {
                                    // A stored false is logged as Bad but still painted as
                                    // Warning, the same as null.
                                    SwitchSystemDateToState(ImageType.Warning);
                                    Logger.Info("Проверка системного времени Bad");
                                }
                            }
                            else
                            {
                                SwitchSystemDateToState(ImageType.Warning);
                                Logger.Info("Проверка системного времени Warning");
                            }
                            // Re-evaluates the passport button once the date row is painted.
                            LockedProtocol();
                        });
        }

        /// <summary>
        /// A code counts as done only when it is non-empty and its saved state flag is set.
        /// </summary>
        public void RefreshStateActiveCode()
        {
            // Both the code text and ActivatiCodeState must be set; the state is set by
            // bt_SaveActivationCode_Click.
            if (!String.IsNullOrEmpty(Core.Loggers.Events.GetAuditoriumInfo().ActivationCode) && Core.Loggers.Events.GetAuditoriumInfo().ActivatiCodeState)
            {
                // The code is shown only in the done case.
                SetActivationCode(Core.Loggers.Events.GetAuditoriumInfo().ActivationCode);
                img_ActivationCode.SetImage(ImageType.Good);
                img_ActivationCode.ImageType = ImageType.Good;
                lb_ActivationCodeStatus.Text = "Выполнено";
            }
            else
            {
                // Only the picture and status word change; lb_ActivationCode keeps whatever text
                // it had.
                img_ActivationCode.SetImage(ImageType.Warning);
                img_ActivationCode.ImageType = ImageType.Warning;
                lb_ActivationCodeStatus.Text = "Ожидание";
            }
        }

        /// <summary>
        /// The passport button unlocks only when every status picture reports Good. The full
        /// package counts only with internet, and loaded KIMs count only without it. This method
        /// reads ImageType, so every setter that touches one of these pictures calls it afterwards.
        /// </summary>
        public void LockedProtocol()
        {
            // Example: online, the full-package picture must be Good and imgLoadKims is ignored;
            // offline it is the reverse. The CD-ROM and activation-code pictures are not part of
            // this test.
            bool enable = img_ShowEvvetia.ImageType == ImageType.Good &&
                          imgDateStatus.ImageType == ImageType.Good &&
                          img_WorkingDir.ImageType == ImageType.Good &&
                          img_CertPackage.ImageType == ImageType.Good &&
                          (img_FullPackage.ImageType == ImageType.Good  || !Core.Loggers.Events.IsInternet())&&
                          (imgLoadKims.ImageType == ImageType.Good || Core.Loggers.Events.IsInternet())&&
                          img_RegApps.ImageType == ImageType.Good &&
                          img_Csp.ImageType == ImageType.Good;
              

            // The lock hint and the passport text swap, so exactly one of them is visible.
            cmdPassport.Enabled = enable;
            lbPassportMsg.Visible = !enable;
            lbPassportText.Visible = enable;
        }

        #endregion


        #region Events

        /// <summary>
        /// These events start with an empty delegate so they can be raised without a null test.
        /// OnSetWorkingDirectory, OnRegApps, OnShowCertPackage and OnCertPackageChanged have no
        /// default and are tested before being raised.
        /// </summary>
        public event Action OnCheckCdRom = delegate { };

        public event Action OnCheckRecord = delegate { };
        public event Action OnShowDemo = delegate { };
        public event Action OnRefreshEvvetiaShowCheck = delegate { };
        public event Action OnRefreshSystemDateState = delegate { };

        /// <summary>
        /// Raised only from btn_CheckCrypto_Click, on a pool thread, while _btLocker is held.
        /// </summary>
        public event Action OnTestCrypto = delegate { };

        /// <summary>
        /// Raised through OnOnSavePassort when the passport dialog returns "not signed" or "has
        /// remarks".
        /// </summary>
        public event Action OnSavePassort = delegate { };

        public event Action OnSetWorkingDirectory;

        /// <summary>
        /// Carries the drive name, either picked in the combo box or the only drive found.
        /// </summary>
        public event Action<string> OnSelectCdRom = delegate { };
        public event Action OnRegApps;
        /// <summary>
        /// Raised by RefreshAllStates only in CSP builds.
        /// </summary>
        public event Action OnReBindCrypto = delegate { };
        public event Action OnShowCertPackage;
        /// <summary>
        /// Raised by the source button outside AppData mode; the answer arrives in
        /// RefreshCdRomState.
        /// </summary>
        public event Action OnRefreshCdRomState = delegate { };

        /// <summary>
        /// Raised with the exam date, the subject and, for waves below 90, the region code;
        /// otherwise the last argument is null.
        /// </summary>
        public event Action<DateTime, Subject, int?> OnCopyEvvetiaArchive = delegate { };
        public event Action<bool> OnCertPackageChanged;

        public event Action OnRefreshRecordCheck = delegate { };

        public event Action OnGenerateActivationCode = delegate { };
        /// <summary>
        /// Raised with the folder the user picked for the activation-code report.
        /// </summary>
        public event Action<String> OnStoreActivationCode = delegate { };

        public event Action OnAudioDeviceSetup = delegate { };
        /// <summary>
        /// Raised with the state chosen in the passport dialog, after any save.
        /// </summary>
        public event Action<AnswerState> OnAnswerState = delegate { };
        public event Action OnLoadFullPackage = delegate { };
        /// <summary>
        /// Raised with the checkbox's new value, whether a user or code changed it.
        /// </summary>
        public event Action<bool> OnSystemDateStateChange = delegate { };

        public event Action OnLoadKims = delegate { };

        #endregion

        #region Panel
        private void rbLoadFullPackage_Click(object sender, EventArgs e)
        {
            // Copied to a local before the test, as in OnOnSavePassort.
            Action action = OnLoadFullPackage;
            if (action != null) action();
        }

        /// <summary>
        /// This fires on programmatic changes too. When RefreshSystemDateState changes Checked, the
        /// new value is echoed back to the presenter.
        /// </summary>
        private void _cbSystemDate_CheckedChanged(object sender, EventArgs e)
        {
            OnSystemDateStateChange(_cbSystemDate.Checked);
        }

        private void rbLoadKims_Click(object sender, EventArgs e)
        {
            // OnLoadKims starts with an empty delegate, so it is raised without a null test.
            OnLoadKims();
        }

        /// <summary>
        /// The dialog opens only when messages exist, the same condition that makes the link
        /// visible.
        /// </summary>
        private void llAdditional_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_messages != null && _messages.Any())
            {
                // The dialog is modal and gets an array copy of the stored messages along with the
                // not-all-loaded flag.
                var dialog = new AdditionalLoadKimsError();
                dialog.Init(_messages.ToArray(), _notAllFilesLoaded);
                dialog.ShowDialog();
            }
        }

        private void certPackageCtrl_CertificatePackageChanged(CertificatePackageChangedEventArgs e)
        {
            // Only the loaded flag from the event args is forwarded.
            if (OnCertPackageChanged != null)
            {
                OnCertPackageChanged(e.IsLoaded);
            }
        }

        private void btn_SetWorkingDir_Click(object sender, EventArgs e)
        {
            // This event has no default delegate, so the test is needed.
            if (OnSetWorkingDirectory != null)
            {
                OnSetWorkingDirectory();
            }
        }

        private void btnRegApps_Click(object sender, EventArgs e)
        {
            if (OnRegApps != null)
            {
                OnRegApps();
            }
        }

        private void btnViewCert_Click(object sender, EventArgs e)
        {
            if (OnShowCertPackage != null)
            {
                OnShowCertPackage();
            }
        }
        #endregion

        /// <summary>
        /// Maps the interface member onto Control.Visible.
        /// </summary>
        bool IWizardView.Visible
        {
            // Reads and writes the control's own Visible property.
            get { return Visible; }
            set { Visible = value; }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal and only if it was
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four-column table. Columns 0 to 2 are fixed at 42, 115 and 95 px, and column
        /// 3 takes the rest for messages. Rows: 0 header, 1 system time, 2 CD-ROM or KIM source, 3
        /// full package, 4 working folder, 5 technical KIM, 6 software registration, 7 activation
        /// code, 8 certificates, 9 token, 10 loaded KIMs, 11 passport. The row methods above depend
        /// on these starting indices.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnl = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tablePanel = new TableLayoutPanelBuffered();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.rbLoadFullPackage = new RedButton();
            this.lblFullPackageMessage = new System.Windows.Forms.Label();
            this.img_FullPackage = new CustomPictureBox();
            this.imgDateStatus = new CustomPictureBox();
            this.lb_Passport = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.imgPassport = new CustomPictureBox();
            this.pnlCheckCD = new System.Windows.Forms.Panel();
            this.pnError = new System.Windows.Forms.Panel();
            this.comboBoxCdRom = new RedComboBox();
            this.lbCdRomMessageError = new System.Windows.Forms.Label();
            this.btn_CheckCdRom = new RedButton();
            this.pnl_CheckCdRom = new System.Windows.Forms.Panel();
            this.lbl_CdRomMessage = new System.Windows.Forms.Label();
            this.lbl_CdRomInfo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_CdRomStatus = new System.Windows.Forms.Label();
            this.img_CdRom = new CustomPictureBox();
            this.img_Csp = new CustomPictureBox();
            this.img_ActivationCode = new CustomPictureBox();
            this.img_ShowEvvetia = new CustomPictureBox();
            this.lbl_CryptoInfo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_EvvetiaShowInfo = new System.Windows.Forms.Label();
            this.lbl_CspStatus = new System.Windows.Forms.Label();
            this.lb_ActivationCodeStatus = new System.Windows.Forms.Label();
            this.lbl_EvvetiaShowStatus = new System.Windows.Forms.Label();
            this._lblSystemDate = new System.Windows.Forms.Label();
            this._lblSystemDateStatus = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this._cbSystemDate = new System.Windows.Forms.CheckBox();
            this._lblCurrentDate = new System.Windows.Forms.Label();
            this.lbl_FullPackageInfo = new System.Windows.Forms.Label();
            this.lbl_FullPackageStatus = new System.Windows.Forms.Label();
            this.lblLoadKimsStatus = new System.Windows.Forms.Label();
            this.lblLoadKimsInfo = new System.Windows.Forms.Label();
            this.imgLoadKims = new CustomPictureBox();
            this.img_CertPackage = new CustomPictureBox();
            this.lbl_CertPackageInfo = new System.Windows.Forms.Label();
            this.lbl_CertPackageStatus = new System.Windows.Forms.Label();
            this.lbl_WorkingDirInfo = new System.Windows.Forms.Label();
            this.lblWorkingDirStatus = new System.Windows.Forms.Label();
            this.img_WorkingDir = new CustomPictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_SetWorkingDir = new RedButton();
            this.lblWorkingDirState = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRegAppsStatus = new System.Windows.Forms.Label();
            this.img_RegApps = new CustomPictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRegApps = new RedButton();
            this.lblRegAppsState = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lbPassportText = new System.Windows.Forms.Label();
            this.lbPassportMsg = new System.Windows.Forms.Label();
            this.cmdPassport = new RedButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_CheckCryptoError = new System.Windows.Forms.Label();
            this.lbl_CheckTokenNeeded = new System.Windows.Forms.Label();
            this.btn_CheckCrypto = new RedButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCheckShowEvvetia = new System.Windows.Forms.Label();
            this.btn_showEvvetia = new RedButton();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLoadKimsMessage = new System.Windows.Forms.Label();
            this.llAdditional = new System.Windows.Forms.LinkLabel();
            this.rbLoadKims = new RedButton();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.bt_SaveActivationCode = new System.Windows.Forms.Button();
            this.lb_ActivationCode = new Blabel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.btnViewCert = new RedButton();
            this.lbl_CertPackageState = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel5.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tablePanel.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_FullPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDateStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPassport)).BeginInit();
            this.pnlCheckCD.SuspendLayout();
            this.pnError.SuspendLayout();
            this.pnl_CheckCdRom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_CdRom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Csp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_ActivationCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_ShowEvvetia)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoadKims)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_CertPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_WorkingDir)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_RegApps)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.panel11);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1283, 736);
            this.panel5.TabIndex = 3;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.pnl);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1281, 734);
            this.panel11.TabIndex = 2;
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Transparent;
            this.pnl.Controls.Add(this.panel1);
            this.pnl.Controls.Add(this.panel18);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(14, 12, 14, 12);
            this.pnl.Size = new System.Drawing.Size(1281, 734);
            this.pnl.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.tablePanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(14, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1253, 679);
            this.panel1.TabIndex = 11;
            // 
            // tablePanel
            // 
            this.tablePanel.AutoSize = true;
            this.tablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tablePanel.ColumnCount = 4;
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanel.Controls.Add(this.tableLayoutPanel5, 3, 3);
            this.tablePanel.Controls.Add(this.img_FullPackage, 0, 3);
            this.tablePanel.Controls.Add(this.imgDateStatus, 0, 1);
            this.tablePanel.Controls.Add(this.lb_Passport, 2, 11);
            this.tablePanel.Controls.Add(this.label7, 1, 11);
            this.tablePanel.Controls.Add(this.imgPassport, 0, 11);
            this.tablePanel.Controls.Add(this.pnlCheckCD, 3, 2);
            this.tablePanel.Controls.Add(this.lbl_CdRomInfo, 1, 2);
            this.tablePanel.Controls.Add(this.label11, 1, 0);
            this.tablePanel.Controls.Add(this.label12, 3, 0);
            this.tablePanel.Controls.Add(this.label13, 2, 0);
            this.tablePanel.Controls.Add(this.lbl_CdRomStatus, 2, 2);
            this.tablePanel.Controls.Add(this.img_CdRom, 0, 2);
            this.tablePanel.Controls.Add(this.img_Csp, 0, 9);
            this.tablePanel.Controls.Add(this.img_ActivationCode, 0, 7);
            this.tablePanel.Controls.Add(this.img_ShowEvvetia, 0, 5);
            this.tablePanel.Controls.Add(this.lbl_CryptoInfo, 1, 9);
            this.tablePanel.Controls.Add(this.label5, 1, 7);
            this.tablePanel.Controls.Add(this.lbl_EvvetiaShowInfo, 1, 5);
            this.tablePanel.Controls.Add(this.lbl_CspStatus, 2, 9);
            this.tablePanel.Controls.Add(this.lb_ActivationCodeStatus, 2, 7);
            this.tablePanel.Controls.Add(this.lbl_EvvetiaShowStatus, 2, 5);
            this.tablePanel.Controls.Add(this._lblSystemDate, 1, 1);
            this.tablePanel.Controls.Add(this._lblSystemDateStatus, 2, 1);
            this.tablePanel.Controls.Add(this.panel9, 3, 1);
            this.tablePanel.Controls.Add(this.lbl_FullPackageInfo, 1, 3);
            this.tablePanel.Controls.Add(this.lbl_FullPackageStatus, 2, 3);
            this.tablePanel.Controls.Add(this.lblLoadKimsStatus, 2, 10);
            this.tablePanel.Controls.Add(this.lblLoadKimsInfo, 1, 10);
            this.tablePanel.Controls.Add(this.imgLoadKims, 0, 10);
            this.tablePanel.Controls.Add(this.img_CertPackage, 0, 8);
            this.tablePanel.Controls.Add(this.lbl_CertPackageInfo, 1, 8);
            this.tablePanel.Controls.Add(this.lbl_CertPackageStatus, 2, 8);
            this.tablePanel.Controls.Add(this.lbl_WorkingDirInfo, 1, 4);
            this.tablePanel.Controls.Add(this.lblWorkingDirStatus, 2, 4);
            this.tablePanel.Controls.Add(this.img_WorkingDir, 0, 4);
            this.tablePanel.Controls.Add(this.tableLayoutPanel1, 3, 4);
            this.tablePanel.Controls.Add(this.label1, 1, 6);
            this.tablePanel.Controls.Add(this.lblRegAppsStatus, 2, 6);
            this.tablePanel.Controls.Add(this.img_RegApps, 0, 6);
            this.tablePanel.Controls.Add(this.tableLayoutPanel2, 3, 6);
            this.tablePanel.Controls.Add(this.tableLayoutPanel3, 3, 11);
            this.tablePanel.Controls.Add(this.tableLayoutPanel4, 3, 9);
            this.tablePanel.Controls.Add(this.tableLayoutPanel6, 3, 5);
            this.tablePanel.Controls.Add(this.tableLayoutPanel7, 3, 10);
            this.tablePanel.Controls.Add(this.tableLayoutPanel8, 3, 7);
            this.tablePanel.Controls.Add(this.tableLayoutPanel9, 3, 8);
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.RowCount = 12;
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.Size = new System.Drawing.Size(1236, 709);
            this.tablePanel.TabIndex = 5;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.rbLoadFullPackage, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblFullPackageMessage, 0, 1);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(256, 181);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(196, 56);
            this.tableLayoutPanel5.TabIndex = 53;
            // 
            // rbLoadFullPackage
            // 
            this.rbLoadFullPackage.BackColor = System.Drawing.SystemColors.Control;
            this.rbLoadFullPackage.BorderColor = System.Drawing.Color.Red;
            this.rbLoadFullPackage.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.rbLoadFullPackage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbLoadFullPackage.Location = new System.Drawing.Point(3, 3);
            this.rbLoadFullPackage.Name = "rbLoadFullPackage";
            this.rbLoadFullPackage.Size = new System.Drawing.Size(190, 26);
            this.rbLoadFullPackage.TabIndex = 52;
            this.rbLoadFullPackage.Text = "Загрузить";
            this.rbLoadFullPackage.UseVisualStyleBackColor = false;
            this.rbLoadFullPackage.Click += new System.EventHandler(this.rbLoadFullPackage_Click);
            // 
            // lblFullPackageMessage
            // 
            this.lblFullPackageMessage.AutoSize = true;
            this.lblFullPackageMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFullPackageMessage.ForeColor = System.Drawing.Color.Red;
            this.lblFullPackageMessage.Location = new System.Drawing.Point(3, 32);
            this.lblFullPackageMessage.MaximumSize = new System.Drawing.Size(800, 0);
            this.lblFullPackageMessage.Name = "lblFullPackageMessage";
            this.lblFullPackageMessage.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblFullPackageMessage.Size = new System.Drawing.Size(190, 24);
            this.lblFullPackageMessage.TabIndex = 51;
            this.lblFullPackageMessage.Text = "\r\n";
            // 
            // img_FullPackage
            // 
            this.img_FullPackage.ErrorImage = null;
            this.img_FullPackage.Image = Resources.warning;
            this.img_FullPackage.ImageType = ImageType.Bad;
            this.img_FullPackage.InitialImage = Resources.ok;
            this.img_FullPackage.Location = new System.Drawing.Point(4, 184);
            this.img_FullPackage.Name = "img_FullPackage";
            this.img_FullPackage.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.img_FullPackage.Size = new System.Drawing.Size(34, 28);
            this.img_FullPackage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_FullPackage.TabIndex = 55;
            this.img_FullPackage.TabStop = false;
            // 
            // imgDateStatus
            // 
            this.imgDateStatus.ErrorImage = null;
            this.imgDateStatus.Image = Resources.warning;
            this.imgDateStatus.ImageType = ImageType.Bad;
            this.imgDateStatus.InitialImage = Resources.ok1_16;
            this.imgDateStatus.Location = new System.Drawing.Point(4, 39);
            this.imgDateStatus.Name = "imgDateStatus";
            this.imgDateStatus.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.imgDateStatus.Size = new System.Drawing.Size(34, 28);
            this.imgDateStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgDateStatus.TabIndex = 14;
            this.imgDateStatus.TabStop = false;
            // 
            // lb_Passport
            // 
            this.lb_Passport.AutoSize = true;
            this.lb_Passport.Location = new System.Drawing.Point(163, 631);
            this.lb_Passport.Name = "lb_Passport";
            this.lb_Passport.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lb_Passport.Size = new System.Drawing.Size(67, 19);
            this.lb_Passport.TabIndex = 48;
            this.lb_Passport.Text = "Ожидание";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(47, 631);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label7.Size = new System.Drawing.Size(87, 19);
            this.label7.TabIndex = 47;
            this.label7.Text = "Паспорт и акт";
            // 
            // imgPassport
            // 
            this.imgPassport.ErrorImage = null;
            this.imgPassport.Image = Resources.warning;
            this.imgPassport.ImageType = ImageType.Bad;
            this.imgPassport.InitialImage = Resources.ok;
            this.imgPassport.Location = new System.Drawing.Point(4, 634);
            this.imgPassport.Name = "imgPassport";
            this.imgPassport.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.imgPassport.Size = new System.Drawing.Size(34, 29);
            this.imgPassport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgPassport.TabIndex = 46;
            this.imgPassport.TabStop = false;
            // 
            // pnlCheckCD
            // 
            this.pnlCheckCD.AutoSize = true;
            this.pnlCheckCD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCheckCD.Controls.Add(this.pnError);
            this.pnlCheckCD.Controls.Add(this.btn_CheckCdRom);
            this.pnlCheckCD.Controls.Add(this.pnl_CheckCdRom);
            this.pnlCheckCD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCheckCD.Location = new System.Drawing.Point(259, 88);
            this.pnlCheckCD.Name = "pnlCheckCD";
            this.pnlCheckCD.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.pnlCheckCD.Size = new System.Drawing.Size(973, 89);
            this.pnlCheckCD.TabIndex = 38;
            // 
            // pnError
            // 
            this.pnError.AutoSize = true;
            this.pnError.Controls.Add(this.comboBoxCdRom);
            this.pnError.Controls.Add(this.lbCdRomMessageError);
            this.pnError.Location = new System.Drawing.Point(3, 57);
            this.pnError.Name = "pnError";
            this.pnError.Size = new System.Drawing.Size(991, 28);
            this.pnError.TabIndex = 49;
            // 
            // comboBoxCdRom
            // 
            this.comboBoxCdRom.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxCdRom.BorderColor = System.Drawing.Color.Red;
            this.comboBoxCdRom.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.comboBoxCdRom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCdRom.FormattingEnabled = true;
            this.comboBoxCdRom.Location = new System.Drawing.Point(822, 3);
            this.comboBoxCdRom.MaximumSize = new System.Drawing.Size(406, 0);
            this.comboBoxCdRom.Name = "comboBoxCdRom";
            this.comboBoxCdRom.Size = new System.Drawing.Size(165, 22);
            this.comboBoxCdRom.TabIndex = 52;
            this.comboBoxCdRom.Visible = false;
            // 
            // lbCdRomMessageError
            // 
            this.lbCdRomMessageError.AutoSize = true;
            this.lbCdRomMessageError.ForeColor = System.Drawing.Color.Red;
            this.lbCdRomMessageError.Location = new System.Drawing.Point(2, 7);
            this.lbCdRomMessageError.Name = "lbCdRomMessageError";
            this.lbCdRomMessageError.Size = new System.Drawing.Size(822, 14);
            this.lbCdRomMessageError.TabIndex = 49;
            this.lbCdRomMessageError.Text = "Вставьте любой непустой компакт-диск в привод CD-ROM, который будет использоваться при проведении экзамена и нажмите \"Проверить\".";
            // 
            // btn_CheckCdRom
            // 
            this.btn_CheckCdRom.BackColor = System.Drawing.SystemColors.Control;
            this.btn_CheckCdRom.BorderColor = System.Drawing.Color.Red;
            this.btn_CheckCdRom.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btn_CheckCdRom.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_CheckCdRom.Location = new System.Drawing.Point(1, 3);
            this.btn_CheckCdRom.Name = "btn_CheckCdRom";
            this.btn_CheckCdRom.Size = new System.Drawing.Size(190, 26);
            this.btn_CheckCdRom.TabIndex = 46;
            this.btn_CheckCdRom.Text = "Проверить";
            this.btn_CheckCdRom.UseVisualStyleBackColor = false;
            this.btn_CheckCdRom.Click += new System.EventHandler(this.btn_CheckCdRom_Click);
            // 
            // pnl_CheckCdRom
            // 
            this.pnl_CheckCdRom.AutoSize = true;
            this.pnl_CheckCdRom.Controls.Add(this.lbl_CdRomMessage);
            this.pnl_CheckCdRom.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pnl_CheckCdRom.Location = new System.Drawing.Point(3, 29);
            this.pnl_CheckCdRom.Name = "pnl_CheckCdRom";
            this.pnl_CheckCdRom.Size = new System.Drawing.Size(415, 28);
            this.pnl_CheckCdRom.TabIndex = 48;
            // 
            // lbl_CdRomMessage
            // 
            this.lbl_CdRomMessage.AutoSize = true;
            this.lbl_CdRomMessage.Location = new System.Drawing.Point(1, 7);
            this.lbl_CdRomMessage.Name = "lbl_CdRomMessage";
            this.lbl_CdRomMessage.Size = new System.Drawing.Size(338, 14);
            this.lbl_CdRomMessage.TabIndex = 48;
            this.lbl_CdRomMessage.Text = "Вставьте любой непустой компакт-диск в привод CD-ROM";
            // 
            // lbl_CdRomInfo
            // 
            this.lbl_CdRomInfo.AutoSize = true;
            this.lbl_CdRomInfo.Location = new System.Drawing.Point(47, 85);
            this.lbl_CdRomInfo.Name = "lbl_CdRomInfo";
            this.lbl_CdRomInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_CdRomInfo.Size = new System.Drawing.Size(97, 19);
            this.lbl_CdRomInfo.TabIndex = 1;
            this.lbl_CdRomInfo.Text = "Привод CD-ROM";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(47, 1);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label11.Size = new System.Drawing.Size(68, 19);
            this.label11.TabIndex = 3;
            this.label11.Text = "Проверка";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label12.Location = new System.Drawing.Point(259, 1);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label12.Size = new System.Drawing.Size(149, 19);
            this.label12.TabIndex = 4;
            this.label12.Text = "Системное сообщение";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label13.Location = new System.Drawing.Point(163, 1);
            this.label13.Name = "label13";
            this.label13.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label13.Size = new System.Drawing.Size(49, 19);
            this.label13.TabIndex = 5;
            this.label13.Text = "Статус";
            // 
            // lbl_CdRomStatus
            // 
            this.lbl_CdRomStatus.AutoSize = true;
            this.lbl_CdRomStatus.Location = new System.Drawing.Point(163, 85);
            this.lbl_CdRomStatus.Name = "lbl_CdRomStatus";
            this.lbl_CdRomStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_CdRomStatus.Size = new System.Drawing.Size(67, 19);
            this.lbl_CdRomStatus.TabIndex = 8;
            this.lbl_CdRomStatus.Text = "Ожидание";
            // 
            // img_CdRom
            // 
            this.img_CdRom.ErrorImage = null;
            this.img_CdRom.Image = Resources.warning;
            this.img_CdRom.ImageType = ImageType.Bad;
            this.img_CdRom.InitialImage = Resources.ok1_16;
            this.img_CdRom.Location = new System.Drawing.Point(4, 88);
            this.img_CdRom.Name = "img_CdRom";
            this.img_CdRom.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.img_CdRom.Size = new System.Drawing.Size(34, 28);
            this.img_CdRom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_CdRom.TabIndex = 13;
            this.img_CdRom.TabStop = false;
            // 
            // img_Csp
            // 
            this.img_Csp.ErrorImage = null;
            this.img_Csp.Image = Resources.warning;
            this.img_Csp.ImageType = ImageType.Bad;
            this.img_Csp.InitialImage = Resources.ok;
            this.img_Csp.Location = new System.Drawing.Point(4, 525);
            this.img_Csp.Name = "img_Csp";
            this.img_Csp.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.img_Csp.Size = new System.Drawing.Size(34, 29);
            this.img_Csp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_Csp.TabIndex = 14;
            this.img_Csp.TabStop = false;
            // 
            // img_ActivationCode
            // 
            this.img_ActivationCode.ErrorImage = null;
            this.img_ActivationCode.Image = Resources.warning;
            this.img_ActivationCode.ImageType = ImageType.Bad;
            this.img_ActivationCode.InitialImage = Resources.ok;
            this.img_ActivationCode.Location = new System.Drawing.Point(4, 418);
            this.img_ActivationCode.Name = "img_ActivationCode";
            this.img_ActivationCode.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.img_ActivationCode.Size = new System.Drawing.Size(34, 28);
            this.img_ActivationCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_ActivationCode.TabIndex = 14;
            this.img_ActivationCode.TabStop = false;
            // 
            // img_ShowEvvetia
            // 
            this.img_ShowEvvetia.ErrorImage = null;
            this.img_ShowEvvetia.Image = Resources.warning;
            this.img_ShowEvvetia.ImageType = ImageType.Bad;
            this.img_ShowEvvetia.InitialImage = Resources.ok;
            this.img_ShowEvvetia.Location = new System.Drawing.Point(4, 306);
            this.img_ShowEvvetia.Name = "img_ShowEvvetia";
            this.img_ShowEvvetia.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.img_ShowEvvetia.Size = new System.Drawing.Size(34, 28);
            this.img_ShowEvvetia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_ShowEvvetia.TabIndex = 14;
            this.img_ShowEvvetia.TabStop = false;
            // 
            // lbl_CryptoInfo
            // 
            this.lbl_CryptoInfo.AutoSize = true;
            this.lbl_CryptoInfo.Location = new System.Drawing.Point(47, 522);
            this.lbl_CryptoInfo.Name = "lbl_CryptoInfo";
            this.lbl_CryptoInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_CryptoInfo.Size = new System.Drawing.Size(104, 19);
            this.lbl_CryptoInfo.TabIndex = 2;
            this.lbl_CryptoInfo.Text = "Токен члена ГЭК";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(47, 415);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label5.Size = new System.Drawing.Size(90, 33);
            this.label5.TabIndex = 2;
            this.label5.Text = "Код активации\r\nэкзамена";
            // 
            // lbl_EvvetiaShowInfo
            // 
            this.lbl_EvvetiaShowInfo.AutoSize = true;
            this.lbl_EvvetiaShowInfo.Location = new System.Drawing.Point(47, 303);
            this.lbl_EvvetiaShowInfo.Name = "lbl_EvvetiaShowInfo";
            this.lbl_EvvetiaShowInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_EvvetiaShowInfo.Size = new System.Drawing.Size(91, 33);
            this.lbl_EvvetiaShowInfo.TabIndex = 2;
            this.lbl_EvvetiaShowInfo.Text = "Отображение КИМ";
            // 
            // lbl_CspStatus
            // 
            this.lbl_CspStatus.AutoSize = true;
            this.lbl_CspStatus.Location = new System.Drawing.Point(163, 522);
            this.lbl_CspStatus.Name = "lbl_CspStatus";
            this.lbl_CspStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_CspStatus.Size = new System.Drawing.Size(67, 19);
            this.lbl_CspStatus.TabIndex = 7;
            this.lbl_CspStatus.Text = "Ожидание";
            // 
            // lb_ActivationCodeStatus
            // 
            this.lb_ActivationCodeStatus.AutoSize = true;
            this.lb_ActivationCodeStatus.Location = new System.Drawing.Point(163, 415);
            this.lb_ActivationCodeStatus.Name = "lb_ActivationCodeStatus";
            this.lb_ActivationCodeStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lb_ActivationCodeStatus.Size = new System.Drawing.Size(67, 19);
            this.lb_ActivationCodeStatus.TabIndex = 7;
            this.lb_ActivationCodeStatus.Text = "Ожидание";
            // 
            // lbl_EvvetiaShowStatus
            // 
            this.lbl_EvvetiaShowStatus.AutoSize = true;
            this.lbl_EvvetiaShowStatus.Location = new System.Drawing.Point(163, 303);
            this.lbl_EvvetiaShowStatus.Name = "lbl_EvvetiaShowStatus";
            this.lbl_EvvetiaShowStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_EvvetiaShowStatus.Size = new System.Drawing.Size(67, 19);
            this.lbl_EvvetiaShowStatus.TabIndex = 7;
            this.lbl_EvvetiaShowStatus.Text = "Ожидание";
            // 
            // _lblSystemDate
            // 
            this._lblSystemDate.AutoSize = true;
            this._lblSystemDate.Location = new System.Drawing.Point(47, 36);
            this._lblSystemDate.Name = "_lblSystemDate";
            this._lblSystemDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._lblSystemDate.Size = new System.Drawing.Size(103, 33);
            this._lblSystemDate.TabIndex = 52;
            this._lblSystemDate.Text = "Системные дата и время";
            // 
            // _lblSystemDateStatus
            // 
            this._lblSystemDateStatus.AutoSize = true;
            this._lblSystemDateStatus.Location = new System.Drawing.Point(163, 36);
            this._lblSystemDateStatus.Name = "_lblSystemDateStatus";
            this._lblSystemDateStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._lblSystemDateStatus.Size = new System.Drawing.Size(67, 19);
            this._lblSystemDateStatus.TabIndex = 53;
            this._lblSystemDateStatus.Text = "Ожидание";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this._cbSystemDate);
            this.panel9.Controls.Add(this._lblCurrentDate);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(259, 39);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(973, 42);
            this.panel9.TabIndex = 57;
            // 
            // _cbSystemDate
            // 
            this._cbSystemDate.AutoSize = true;
            this._cbSystemDate.Dock = System.Windows.Forms.DockStyle.Top;
            this._cbSystemDate.Location = new System.Drawing.Point(0, 14);
            this._cbSystemDate.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
            this._cbSystemDate.Name = "_cbSystemDate";
            this._cbSystemDate.Padding = new System.Windows.Forms.Padding(4, 8, 0, 0);
            this._cbSystemDate.Size = new System.Drawing.Size(973, 26);
            this._cbSystemDate.TabIndex = 1;
            this._cbSystemDate.Text = "Системное время установлено корректно";
            this._cbSystemDate.UseVisualStyleBackColor = true;
            this._cbSystemDate.CheckedChanged += new System.EventHandler(this._cbSystemDate_CheckedChanged);
            // 
            // _lblCurrentDate
            // 
            this._lblCurrentDate.AutoSize = true;
            this._lblCurrentDate.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblCurrentDate.Location = new System.Drawing.Point(0, 0);
            this._lblCurrentDate.Name = "_lblCurrentDate";
            this._lblCurrentDate.Size = new System.Drawing.Size(474, 14);
            this._lblCurrentDate.TabIndex = 0;
            this._lblCurrentDate.Text = "Подтвердите корректность текущего системного времени: DD.MM.YYY hh:mm:ss";
            // 
            // lbl_FullPackageInfo
            // 
            this.lbl_FullPackageInfo.AutoSize = true;
            this.lbl_FullPackageInfo.Location = new System.Drawing.Point(47, 181);
            this.lbl_FullPackageInfo.Name = "lbl_FullPackageInfo";
            this.lbl_FullPackageInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_FullPackageInfo.Size = new System.Drawing.Size(74, 19);
            this.lbl_FullPackageInfo.TabIndex = 58;
            this.lbl_FullPackageInfo.Text = "Загрузка ЭМ";
            // 
            // lbl_FullPackageStatus
            // 
            this.lbl_FullPackageStatus.AutoSize = true;
            this.lbl_FullPackageStatus.Location = new System.Drawing.Point(163, 181);
            this.lbl_FullPackageStatus.Name = "lbl_FullPackageStatus";
            this.lbl_FullPackageStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_FullPackageStatus.Size = new System.Drawing.Size(67, 19);
            this.lbl_FullPackageStatus.TabIndex = 59;
            this.lbl_FullPackageStatus.Text = "Ожидание";
            // 
            // lblLoadKimsStatus
            // 
            this.lblLoadKimsStatus.AutoSize = true;
            this.lblLoadKimsStatus.Location = new System.Drawing.Point(163, 579);
            this.lblLoadKimsStatus.Name = "lblLoadKimsStatus";
            this.lblLoadKimsStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLoadKimsStatus.Size = new System.Drawing.Size(67, 19);
            this.lblLoadKimsStatus.TabIndex = 61;
            this.lblLoadKimsStatus.Text = "Ожидание";
            // 
            // lblLoadKimsInfo
            // 
            this.lblLoadKimsInfo.AutoSize = true;
            this.lblLoadKimsInfo.Location = new System.Drawing.Point(47, 579);
            this.lblLoadKimsInfo.Name = "lblLoadKimsInfo";
            this.lblLoadKimsInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLoadKimsInfo.Size = new System.Drawing.Size(82, 19);
            this.lblLoadKimsInfo.TabIndex = 62;
            this.lblLoadKimsInfo.Text = "Загрузка КИМ";
            // 
            // imgLoadKims
            // 
            this.imgLoadKims.ErrorImage = null;
            this.imgLoadKims.Image = Resources.warning;
            this.imgLoadKims.ImageType = ImageType.Bad;
            this.imgLoadKims.InitialImage = Resources.ok;
            this.imgLoadKims.Location = new System.Drawing.Point(4, 582);
            this.imgLoadKims.Name = "imgLoadKims";
            this.imgLoadKims.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.imgLoadKims.Size = new System.Drawing.Size(34, 29);
            this.imgLoadKims.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgLoadKims.TabIndex = 64;
            this.imgLoadKims.TabStop = false;
            // 
            // img_CertPackage
            // 
            this.img_CertPackage.ErrorImage = null;
            this.img_CertPackage.Image = Resources.warning;
            this.img_CertPackage.ImageType = ImageType.Bad;
            this.img_CertPackage.InitialImage = Resources.ok;
            this.img_CertPackage.Location = new System.Drawing.Point(4, 473);
            this.img_CertPackage.Name = "img_CertPackage";
            this.img_CertPackage.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.img_CertPackage.Size = new System.Drawing.Size(34, 29);
            this.img_CertPackage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_CertPackage.TabIndex = 14;
            this.img_CertPackage.TabStop = false;
            // 
            // lbl_CertPackageInfo
            // 
            this.lbl_CertPackageInfo.AutoSize = true;
            this.lbl_CertPackageInfo.Location = new System.Drawing.Point(47, 470);
            this.lbl_CertPackageInfo.Name = "lbl_CertPackageInfo";
            this.lbl_CertPackageInfo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_CertPackageInfo.Size = new System.Drawing.Size(92, 47);
            this.lbl_CertPackageInfo.TabIndex = 2;
            this.lbl_CertPackageInfo.Text = "Пакет сертификатов РЦОИ";
            // 
            // lbl_CertPackageStatus
            // 
            this.lbl_CertPackageStatus.AutoSize = true;
            this.lbl_CertPackageStatus.Location = new System.Drawing.Point(163, 470);
            this.lbl_CertPackageStatus.Name = "lbl_CertPackageStatus";
            this.lbl_CertPackageStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_CertPackageStatus.Size = new System.Drawing.Size(67, 19);
            this.lbl_CertPackageStatus.TabIndex = 7;
            this.lbl_CertPackageStatus.Text = "Ожидание";
            // 
            // lbl_WorkingDirInfo
            // 
            this.lbl_WorkingDirInfo.AutoSize = true;
            this.lbl_WorkingDirInfo.Location = new System.Drawing.Point(47, 238);
            this.lbl_WorkingDirInfo.Name = "lbl_WorkingDirInfo";
            this.lbl_WorkingDirInfo.Size = new System.Drawing.Size(94, 28);
            this.lbl_WorkingDirInfo.TabIndex = 66;
            this.lbl_WorkingDirInfo.Text = "Рабочая папка экзамена";
            // 
            // lblWorkingDirStatus
            // 
            this.lblWorkingDirStatus.AutoSize = true;
            this.lblWorkingDirStatus.Location = new System.Drawing.Point(163, 238);
            this.lblWorkingDirStatus.Name = "lblWorkingDirStatus";
            this.lblWorkingDirStatus.Size = new System.Drawing.Size(67, 14);
            this.lblWorkingDirStatus.TabIndex = 67;
            this.lblWorkingDirStatus.Text = "Ожидание";
            // 
            // img_WorkingDir
            // 
            this.img_WorkingDir.ErrorImage = null;
            this.img_WorkingDir.Image = Resources.warning;
            this.img_WorkingDir.ImageType = ImageType.Bad;
            this.img_WorkingDir.InitialImage = Resources.ok;
            this.img_WorkingDir.Location = new System.Drawing.Point(4, 241);
            this.img_WorkingDir.Name = "img_WorkingDir";
            this.img_WorkingDir.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.img_WorkingDir.Size = new System.Drawing.Size(34, 28);
            this.img_WorkingDir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_WorkingDir.TabIndex = 68;
            this.img_WorkingDir.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btn_SetWorkingDir, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblWorkingDirState, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(256, 238);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(456, 64);
            this.tableLayoutPanel1.TabIndex = 69;
            // 
            // btn_SetWorkingDir
            // 
            this.btn_SetWorkingDir.BackColor = System.Drawing.SystemColors.Control;
            this.btn_SetWorkingDir.BorderColor = System.Drawing.Color.Red;
            this.btn_SetWorkingDir.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btn_SetWorkingDir.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_SetWorkingDir.Location = new System.Drawing.Point(3, 3);
            this.btn_SetWorkingDir.Name = "btn_SetWorkingDir";
            this.btn_SetWorkingDir.Size = new System.Drawing.Size(190, 26);
            this.btn_SetWorkingDir.TabIndex = 47;
            this.btn_SetWorkingDir.Text = "Выполнить настройку";
            this.btn_SetWorkingDir.UseVisualStyleBackColor = false;
            this.btn_SetWorkingDir.Click += new System.EventHandler(this.btn_SetWorkingDir_Click);
            // 
            // lblWorkingDirState
            // 
            this.lblWorkingDirState.AutoSize = true;
            this.lblWorkingDirState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWorkingDirState.Location = new System.Drawing.Point(3, 32);
            this.lblWorkingDirState.Name = "lblWorkingDirState";
            this.lblWorkingDirState.Size = new System.Drawing.Size(450, 32);
            this.lblWorkingDirState.TabIndex = 1;
            this.lblWorkingDirState.Text = "Выберите рабочую папку экзамена для сохранения файлов-вложений к КИМ";
            this.lblWorkingDirState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 363);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 28);
            this.label1.TabIndex = 70;
            this.label1.Text = "Регистрация ПО для участника";
            // 
            // lblRegAppsStatus
            // 
            this.lblRegAppsStatus.AutoSize = true;
            this.lblRegAppsStatus.Location = new System.Drawing.Point(163, 363);
            this.lblRegAppsStatus.Name = "lblRegAppsStatus";
            this.lblRegAppsStatus.Size = new System.Drawing.Size(67, 14);
            this.lblRegAppsStatus.TabIndex = 71;
            this.lblRegAppsStatus.Text = "Ожидание";
            // 
            // img_RegApps
            // 
            this.img_RegApps.ErrorImage = null;
            this.img_RegApps.Image = Resources.warning;
            this.img_RegApps.ImageType = ImageType.Bad;
            this.img_RegApps.InitialImage = Resources.ok;
            this.img_RegApps.Location = new System.Drawing.Point(4, 366);
            this.img_RegApps.Name = "img_RegApps";
            this.img_RegApps.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.img_RegApps.Size = new System.Drawing.Size(34, 28);
            this.img_RegApps.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.img_RegApps.TabIndex = 72;
            this.img_RegApps.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnRegApps, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblRegAppsState, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(256, 363);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(673, 51);
            this.tableLayoutPanel2.TabIndex = 73;
            // 
            // btnRegApps
            // 
            this.btnRegApps.BackColor = System.Drawing.SystemColors.Control;
            this.btnRegApps.BorderColor = System.Drawing.Color.Red;
            this.btnRegApps.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnRegApps.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRegApps.Location = new System.Drawing.Point(3, 3);
            this.btnRegApps.Name = "btnRegApps";
            this.btnRegApps.Size = new System.Drawing.Size(190, 26);
            this.btnRegApps.TabIndex = 53;
            this.btnRegApps.Text = "Выполнить регистрацию";
            this.btnRegApps.UseVisualStyleBackColor = false;
            this.btnRegApps.Click += new System.EventHandler(this.btnRegApps_Click);
            // 
            // lblRegAppsState
            // 
            this.lblRegAppsState.AutoSize = true;
            this.lblRegAppsState.Location = new System.Drawing.Point(3, 32);
            this.lblRegAppsState.Margin = new System.Windows.Forms.Padding(3, 0, 40, 5);
            this.lblRegAppsState.Name = "lblRegAppsState";
            this.lblRegAppsState.Padding = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.lblRegAppsState.Size = new System.Drawing.Size(630, 14);
            this.lblRegAppsState.TabIndex = 0;
            this.lblRegAppsState.Text = "Выполните регистрацию установленного стандартного ПО, предоставляемого участнику экзамена.";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lbPassportText, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbPassportMsg, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cmdPassport, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(256, 631);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(513, 72);
            this.tableLayoutPanel3.TabIndex = 74;
            // 
            // lbPassportText
            // 
            this.lbPassportText.AutoSize = true;
            this.lbPassportText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbPassportText.Location = new System.Drawing.Point(3, 55);
            this.lbPassportText.Margin = new System.Windows.Forms.Padding(3);
            this.lbPassportText.Name = "lbPassportText";
            this.lbPassportText.Size = new System.Drawing.Size(0, 14);
            this.lbPassportText.TabIndex = 52;
            // 
            // lbPassportMsg
            // 
            this.lbPassportMsg.AutoSize = true;
            this.lbPassportMsg.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbPassportMsg.Location = new System.Drawing.Point(3, 35);
            this.lbPassportMsg.Margin = new System.Windows.Forms.Padding(3);
            this.lbPassportMsg.Name = "lbPassportMsg";
            this.lbPassportMsg.Size = new System.Drawing.Size(507, 14);
            this.lbPassportMsg.TabIndex = 51;
            this.lbPassportMsg.Text = "Формирование паспорта доступно только после выполнения технической подготовки";
            // 
            // cmdPassport
            // 
            this.cmdPassport.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPassport.BorderColor = System.Drawing.SystemColors.Control;
            this.cmdPassport.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmdPassport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmdPassport.Location = new System.Drawing.Point(3, 3);
            this.cmdPassport.Name = "cmdPassport";
            this.cmdPassport.Size = new System.Drawing.Size(190, 26);
            this.cmdPassport.TabIndex = 49;
            this.cmdPassport.Text = "Заполнить паспорт";
            this.cmdPassport.UseVisualStyleBackColor = false;
            this.cmdPassport.Click += new System.EventHandler(this.redButton1_Click_1);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lbl_CheckCryptoError, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbl_CheckTokenNeeded, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btn_CheckCrypto, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(256, 522);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(709, 56);
            this.tableLayoutPanel4.TabIndex = 51;
            // 
            // lbl_CheckCryptoError
            // 
            this.lbl_CheckCryptoError.AutoSize = true;
            this.lbl_CheckCryptoError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CheckCryptoError.ForeColor = System.Drawing.Color.Red;
            this.lbl_CheckCryptoError.Location = new System.Drawing.Point(199, 0);
            this.lbl_CheckCryptoError.Name = "lbl_CheckCryptoError";
            this.lbl_CheckCryptoError.Size = new System.Drawing.Size(507, 32);
            this.lbl_CheckCryptoError.TabIndex = 48;
            this.lbl_CheckCryptoError.Text = "Проверка выполняется в присутствии члена ГЭК";
            this.lbl_CheckCryptoError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CheckTokenNeeded
            // 
            this.lbl_CheckTokenNeeded.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.lbl_CheckTokenNeeded, 2);
            this.lbl_CheckTokenNeeded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_CheckTokenNeeded.ForeColor = System.Drawing.Color.Red;
            this.lbl_CheckTokenNeeded.Location = new System.Drawing.Point(3, 32);
            this.lbl_CheckTokenNeeded.Name = "lbl_CheckTokenNeeded";
            this.lbl_CheckTokenNeeded.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lbl_CheckTokenNeeded.Size = new System.Drawing.Size(703, 24);
            this.lbl_CheckTokenNeeded.TabIndex = 50;
            this.lbl_CheckTokenNeeded.Text = "Подключите токен к компьютеру, дождитесь когда он будет опознан операционной системой и нажмите «Проверить».";
            // 
            // btn_CheckCrypto
            // 
            this.btn_CheckCrypto.BackColor = System.Drawing.SystemColors.Control;
            this.btn_CheckCrypto.BorderColor = System.Drawing.Color.Black;
            this.btn_CheckCrypto.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btn_CheckCrypto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_CheckCrypto.Location = new System.Drawing.Point(3, 3);
            this.btn_CheckCrypto.Name = "btn_CheckCrypto";
            this.btn_CheckCrypto.Size = new System.Drawing.Size(190, 26);
            this.btn_CheckCrypto.TabIndex = 46;
            this.btn_CheckCrypto.Text = "Проверить";
            this.btn_CheckCrypto.UseVisualStyleBackColor = false;
            this.btn_CheckCrypto.Click += new System.EventHandler(this.btn_CheckCrypto_Click);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lblCheckShowEvvetia, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.btn_showEvvetia, 0, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(256, 303);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.Size = new System.Drawing.Size(317, 59);
            this.tableLayoutPanel6.TabIndex = 48;
            // 
            // lblCheckShowEvvetia
            // 
            this.lblCheckShowEvvetia.AutoSize = true;
            this.lblCheckShowEvvetia.Location = new System.Drawing.Point(3, 35);
            this.lblCheckShowEvvetia.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.lblCheckShowEvvetia.Name = "lblCheckShowEvvetia";
            this.lblCheckShowEvvetia.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCheckShowEvvetia.Size = new System.Drawing.Size(311, 19);
            this.lblCheckShowEvvetia.TabIndex = 2;
            this.lblCheckShowEvvetia.Text = "Проверьте корректность работы с техническим КИМ";
            // 
            // btn_showEvvetia
            // 
            this.btn_showEvvetia.BackColor = System.Drawing.SystemColors.Control;
            this.btn_showEvvetia.BorderColor = System.Drawing.Color.Red;
            this.btn_showEvvetia.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btn_showEvvetia.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_showEvvetia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_showEvvetia.Location = new System.Drawing.Point(3, 3);
            this.btn_showEvvetia.Name = "btn_showEvvetia";
            this.btn_showEvvetia.Size = new System.Drawing.Size(190, 26);
            this.btn_showEvvetia.TabIndex = 46;
            this.btn_showEvvetia.Text = "Просмотр технического КИМ";
            this.btn_showEvvetia.UseVisualStyleBackColor = false;
            this.btn_showEvvetia.Click += new System.EventHandler(this.redButton1_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.lblLoadKimsMessage, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.llAdditional, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.rbLoadKims, 0, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(256, 579);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.Size = new System.Drawing.Size(196, 46);
            this.tableLayoutPanel7.TabIndex = 65;
            // 
            // lblLoadKimsMessage
            // 
            this.lblLoadKimsMessage.AutoSize = true;
            this.lblLoadKimsMessage.Location = new System.Drawing.Point(3, 32);
            this.lblLoadKimsMessage.Name = "lblLoadKimsMessage";
            this.lblLoadKimsMessage.Size = new System.Drawing.Size(82, 14);
            this.lblLoadKimsMessage.TabIndex = 63;
            this.lblLoadKimsMessage.Text = "Загрузка КИМ";
            // 
            // llAdditional
            // 
            this.llAdditional.AutoSize = true;
            this.llAdditional.Location = new System.Drawing.Point(91, 32);
            this.llAdditional.Name = "llAdditional";
            this.llAdditional.Size = new System.Drawing.Size(71, 14);
            this.llAdditional.TabIndex = 64;
            this.llAdditional.TabStop = true;
            this.llAdditional.Text = "Подробнее";
            this.llAdditional.Visible = false;
            this.llAdditional.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAdditional_LinkClicked);
            // 
            // rbLoadKims
            // 
            this.rbLoadKims.BackColor = System.Drawing.SystemColors.Control;
            this.rbLoadKims.BorderColor = System.Drawing.Color.Black;
            this.rbLoadKims.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.tableLayoutPanel7.SetColumnSpan(this.rbLoadKims, 2);
            this.rbLoadKims.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbLoadKims.Location = new System.Drawing.Point(3, 3);
            this.rbLoadKims.Name = "rbLoadKims";
            this.rbLoadKims.Size = new System.Drawing.Size(190, 26);
            this.rbLoadKims.TabIndex = 47;
            this.rbLoadKims.Text = "Загрузить КИМ";
            this.rbLoadKims.UseVisualStyleBackColor = false;
            this.rbLoadKims.Click += new System.EventHandler(this.rbLoadKims_Click);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.bt_SaveActivationCode, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.lb_ActivationCode, 1, 0);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(256, 415);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.Size = new System.Drawing.Size(476, 54);
            this.tableLayoutPanel8.TabIndex = 51;
            // 
            // label8
            // 
            this.tableLayoutPanel8.SetColumnSpan(this.label8, 4);
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(3, 34);
            this.label8.Margin = new System.Windows.Forms.Padding(3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(470, 17);
            this.label8.TabIndex = 49;
            this.label8.Text = "Сформируйте отчёт и передайте ответственному организатору в аудитории";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(177, 24);
            this.label9.TabIndex = 48;
            this.label9.Text = "Код активации экзамена:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_SaveActivationCode
            // 
            this.bt_SaveActivationCode.Location = new System.Drawing.Point(264, 3);
            this.bt_SaveActivationCode.Name = "bt_SaveActivationCode";
            this.bt_SaveActivationCode.Size = new System.Drawing.Size(128, 25);
            this.bt_SaveActivationCode.TabIndex = 2;
            this.bt_SaveActivationCode.Text = "Отчёт";
            this.bt_SaveActivationCode.UseVisualStyleBackColor = false;
            this.bt_SaveActivationCode.Click += new System.EventHandler(this.bt_SaveActivationCode_Click);
            // 
            // lb_ActivationCode
            // 
            this.lb_ActivationCode.BackColor = System.Drawing.SystemColors.Control;
            this.lb_ActivationCode.BorderColor = System.Drawing.SystemColors.Highlight;
            this.lb_ActivationCode.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb_ActivationCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lb_ActivationCode.Location = new System.Drawing.Point(185, 4);
            this.lb_ActivationCode.Margin = new System.Windows.Forms.Padding(2, 4, 2, 2);
            this.lb_ActivationCode.Name = "lb_ActivationCode";
            this.lb_ActivationCode.Size = new System.Drawing.Size(74, 24);
            this.lb_ActivationCode.TabIndex = 50;
            this.lb_ActivationCode.Text = "7685";
            this.lb_ActivationCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Controls.Add(this.btnViewCert, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.lbl_CertPackageState, 0, 1);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(256, 470);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.Size = new System.Drawing.Size(307, 51);
            this.tableLayoutPanel9.TabIndex = 75;
            // 
            // btnViewCert
            // 
            this.btnViewCert.BackColor = System.Drawing.SystemColors.Control;
            this.btnViewCert.BorderColor = System.Drawing.Color.Red;
            this.btnViewCert.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnViewCert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnViewCert.Location = new System.Drawing.Point(3, 3);
            this.btnViewCert.Name = "btnViewCert";
            this.btnViewCert.Size = new System.Drawing.Size(190, 26);
            this.btnViewCert.TabIndex = 54;
            this.btnViewCert.Text = "Загрузить и просмотреть";
            this.btnViewCert.UseVisualStyleBackColor = false;
            this.btnViewCert.Click += new System.EventHandler(this.btnViewCert_Click);
            // 
            // lbl_CertPackageState
            // 
            this.lbl_CertPackageState.AutoSize = true;
            this.lbl_CertPackageState.Location = new System.Drawing.Point(3, 32);
            this.lbl_CertPackageState.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.lbl_CertPackageState.Name = "lbl_CertPackageState";
            this.lbl_CertPackageState.Size = new System.Drawing.Size(301, 14);
            this.lbl_CertPackageState.TabIndex = 55;
            this.lbl_CertPackageState.Text = "Выполните загрузку пакета с сертификатами РЦОИ";
            // 
            // panel18
            // 
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(14, 12);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(1253, 31);
            this.panel18.TabIndex = 7;
            // 
            // TechRequirementsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.panel5);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "TechRequirementsView";
            this.Size = new System.Drawing.Size(1283, 736);
            this.panel5.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tablePanel.ResumeLayout(false);
            this.tablePanel.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_FullPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDateStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPassport)).EndInit();
            this.pnlCheckCD.ResumeLayout(false);
            this.pnlCheckCD.PerformLayout();
            this.pnError.ResumeLayout(false);
            this.pnError.PerformLayout();
            this.pnl_CheckCdRom.ResumeLayout(false);
            this.pnl_CheckCdRom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_CdRom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_Csp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_ActivationCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_ShowEvvetia)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoadKims)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_CertPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_WorkingDir)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_RegApps)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The Set...Enable methods and RemoveCspRows remove and reinsert rows of this table at run
        /// time, so row indices read from it can shift.
        /// </summary>
        private TableLayoutPanelBuffered tablePanel;
        private RedButton cmdPassport;
        private System.Windows.Forms.Label lb_Passport;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// The current row of imgPassport is where SetLoadKimsEnable reinserts the loaded-KIMs row.
        /// </summary>
        private CustomPictureBox imgPassport;
        private System.Windows.Forms.Panel pnlCheckCD;
        private System.Windows.Forms.Panel pnl_CheckCdRom;
        /// <summary>
        /// Its caption and action switch between drive check and KIM loading, following
        /// ConfigureDriverBlock.
        /// </summary>
        private RedButton btn_CheckCdRom;
        private System.Windows.Forms.Label lbl_CdRomInfo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_CdRomStatus;
        /// <summary>
        /// SetCdRomEnable finds the CD-ROM row through this picture.
        /// </summary>
        private CustomPictureBox img_CdRom;
        private RedButton btn_showEvvetia;
        private System.Windows.Forms.Label lblCheckShowEvvetia;
        private System.Windows.Forms.Button bt_SaveActivationCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_CheckTokenNeeded;
        private System.Windows.Forms.Label lbl_CheckCryptoError;
        private RedButton btn_CheckCrypto;
        /// <summary>
        /// RemoveCspRows finds the token row through this picture in non-CSP builds.
        /// </summary>
        private CustomPictureBox img_Csp;
        private CustomPictureBox img_ActivationCode;
        private CustomPictureBox img_ShowEvvetia;
        private System.Windows.Forms.Label lbl_CryptoInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_EvvetiaShowInfo;
        private System.Windows.Forms.Label lbl_CspStatus;
        private System.Windows.Forms.Label lb_ActivationCodeStatus;
        private System.Windows.Forms.Label lbl_EvvetiaShowStatus;
        private Blabel lb_ActivationCode;
        /// <summary>
        /// Shown only when RefreshCdRomState receives more than one drive, and hidden again on any
        /// show, hide or successful check.
        /// </summary>
        private RedComboBox comboBoxCdRom;
        /// <summary>
        /// Written by SwitchCdRomToState and ConfigureDriverBlock.
        /// </summary>
        private System.Windows.Forms.Label lbl_CdRomMessage;
        private System.Windows.Forms.Panel pnError;
        /// <summary>
        /// Written by CdRomToState. The drive combo box is placed just to its right.
        /// </summary>
        private System.Windows.Forms.Label lbCdRomMessageError;
        /// <summary>
        /// Visible while the passport button is locked.
        /// </summary>
        private System.Windows.Forms.Label lbPassportMsg;
        private CustomPictureBox imgDateStatus;
        private System.Windows.Forms.Label _lblSystemDate;
        private System.Windows.Forms.Label _lblSystemDateStatus;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// Its CheckedChanged forwards the value to OnSystemDateStateChange.
        /// </summary>
        private System.Windows.Forms.CheckBox _cbSystemDate;
        private System.Windows.Forms.Label _lblCurrentDate;
        private CustomPictureBox img_FullPackage;
        private System.Windows.Forms.Label lbl_FullPackageInfo;
        private System.Windows.Forms.Label lbl_FullPackageStatus;
        private RedButton rbLoadFullPackage;
        private System.Windows.Forms.Label lblFullPackageMessage;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label lblLoadKimsStatus;
        private System.Windows.Forms.Label lblLoadKimsInfo;
        private System.Windows.Forms.Label lblLoadKimsMessage;
        private RedButton rbLoadKims;
        private CustomPictureBox imgLoadKims;
        /// <summary>
        /// Hidden by the designer; SwitchLoadKimsToState shows it when messages exist.
        /// </summary>
        private System.Windows.Forms.LinkLabel llAdditional;
        private CustomPictureBox img_CertPackage;
        private System.Windows.Forms.Label lbl_CertPackageInfo;
        private System.Windows.Forms.Label lbl_CertPackageStatus;
        private System.Windows.Forms.Label lbl_WorkingDirInfo;
        private System.Windows.Forms.Label lblWorkingDirStatus;
        private CustomPictureBox img_WorkingDir;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private RedButton btn_SetWorkingDir;
        private System.Windows.Forms.Label lblWorkingDirState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRegAppsStatus;
        private CustomPictureBox img_RegApps;
        private RedButton btnRegApps;
        private System.Windows.Forms.Label lblRegAppsState;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Visible only while the passport button is enabled.
        /// </summary>
        private System.Windows.Forms.Label lbPassportText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private RedButton btnViewCert;
        private System.Windows.Forms.Label lbl_CertPackageState;

        #endregion
    }
}
