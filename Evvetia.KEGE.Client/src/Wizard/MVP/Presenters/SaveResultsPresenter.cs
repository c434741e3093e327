/*
 * Exports exam results to a removable drive. When the step is displayed, InitData builds one
 * WorkstationExam per EVVETIA record into _data, which the view shows and the save handler later
 * writes. Saving encrypts each record into its own file, records the export time, writes a journal
 * for the federal portal, backs up the database into a local journals folder and marks the records
 * exported. If nothing failed, it then ejects the drive. Failures close the progress form, show a
 * message and skip the eject. The step never reports itself complete, and it is left through the
 * export event.
 */
using AutoMapper;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Extensions;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.WMI;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.KEGE.Client.Core.Entity;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.KEGE.Client.Dto;
using Evvetia.KEGE.Client.Properties;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Utils;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Serializer;
using Evvetia.Serializer.SimpleDecrypt;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Application = System.Windows.Forms.Application;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class SaveResultsPresenter : WizardPresenterBase<ISaveResultView>
    {
        private readonly IVersionConfiguration _versionConfig;
        private readonly IWmiService _wmiService;
        /// <summary>
        /// Used only by SaveReport to create the journal written to the drive.
        /// </summary>
        private readonly KegeJournalManager _kegeJournalManager;

        /// <summary>
        /// The view's save and export events are wired once here. _data stays null until
        /// DisplayStep runs InitData.
        /// </summary>
        public SaveResultsPresenter(IVoiceDatasourceService datasource,
            IVersionConfiguration versionConfig, ILogger logger, IWmiService wmiService, Type form, WizardType wizardType, KegeJournalManager kegeJournalManager)
            : base(datasource, logger, form, wizardType)
        {
            _versionConfig = versionConfig;
            _wmiService = wmiService;
            View.OnSaveToDrive += View_OnSaveToDrive;
            View.OnExport += View_OnExport;
            _kegeJournalManager = kegeJournalManager;
        }

        public override string StepName
        {
            get
            {
                return "Сохранение ответов";
            }
        }
        public override string Title
        {
            get { return "Сохранение ответов"; }
        }
        public override string Description
        {
            get
            {
                return "Подключите флеш-накопитель и выполните сохранение ответов участника экзамена";
            }
        }

        public override bool FinishPrintIsVisible
        {
            get { return false; }
        }
        public override bool WizardButtonsIsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Always false, so the step cannot be completed through the standard wizard check;
        /// View_OnExport calls ToNextStep directly.
        /// </summary>
        public override bool IsStepCompleted
        {
            get { return false; }
        }
        public override void DisplayStep()
        {
            InitData();
            base.DisplayStep();
        }

        /// <summary>
        /// Built by InitData and shared by the view, SaveToEncryptFile and the post-export marking.
        /// Each entry is keyed by its StuffCode, which is matched against EvvetiaNumber.
        /// </summary>
        private List<WorkstationExam> _data;

        /// <summary>
        /// Builds one WorkstationExam per EVVETIA record and fills the view. Any reserve package is
        /// removed first, so it is not among the records exported. If the EVVETIA query returns null,
        /// the view is left untouched.
        /// </summary>
        private void InitData()
        {

            // The list is replaced on every display, so entries from an earlier display are
            // dropped.
            _data = new List<WorkstationExam>();
            InfoExam = Events.GetAuditoriumInfo();
            // Reads every EVVETIA record; the predicate filters nothing.
            var evvetiaInfos = Events.GetEvvetiaInfo(x => true);
            // Выгрузка резервного пакета
            var emergencySetInfo = this.InfoExam.GetReservePackage();
            if (emergencySetInfo != null)
            {
                Events.RemovePackage(emergencySetInfo);
                EnvironmentService.AsyncRun(() => 
                    Datasource.SaveJournal(ActionEnum.RemovePackage.Set(emergencySetInfo)));
                Logger.Info("Пакет {0} был удалён.", emergencySetInfo);
            }

            if (evvetiaInfos != null)
            {
                foreach (var infoEvvetia in evvetiaInfos)
                {
                    // The filter keeps every record whose number is a substring of this EVVETIA's
                    // number, not only an exact match. The later lookup by StuffCode picks the
                    // exact entry. ToDictionary throws if two matching records share a EvvetiaNumber.
                    var registrationNumberIsExported = Events.GetEvvetiaInfo(x => infoEvvetia.EvvetiaNumber.Contains(x.EvvetiaNumber)).ToDictionary(
                        x => x.EvvetiaNumber, y => new { y.RegistrationNumber, y.IsExported });
                    // Only answers with QuestionNumber above zero are exported, in ascending
                    // question order. The current exam is re-read for each record inside the
                    // query.
                    var answerDumps = AutofacBuilder.Get<IVoiceDatasourceService>()
                    .GetAll<AnswersDump>(x => x.BrNumber == infoEvvetia.RegistrationNumber && x.ExamGlobalId == Events.GetAuditoriumInfo().ExamGlobalId && x.QuestionNumber > 0).OrderBy(x => x.QuestionNumber).ToArray();
                    // The checksum is computed once, when it is missing, and persisted at once.
                    // Later displays reuse the stored value rather than recomputing it from the
                    // current answers.
                    if (string.IsNullOrEmpty(infoEvvetia.CheckSum))
                    {
                        var answers = Mapper.Map<IEnumerable<AnswerTableDto>>(answerDumps).OrderBy(x => x.Number);
                        infoEvvetia.CheckSum = EvvetiaHashSumService.GetAnswersHash(answers, infoEvvetia.EvvetiaNumber);
                        AutofacBuilder.Get<IVoiceDatasourceService>().Save(infoEvvetia);
                    }
                    var we = new WorkstationExam(InfoExam, infoEvvetia, answerDumps);
                    // Only the hash is kept; the out value is discarded.
                    we.ComputerHashID = WmiUtility.GetUniqueHash(out _);
                    we.IsReserveStation = InfoExam.AuditoriumInfo.IsReserve;
                    // Station type 2 marks the IsOvz configuration; every other configuration is
                    // 1.
                    we.StationType = _versionConfig.IsOvz ? 2 : 1;
                    we.StationVersion = _versionConfig.GetAppVersion();
                    we.FinishType = InfoExam.FinishType;
                    _data.Add(we);
                    // If a record's own number is absent from the dictionary, Number and IsSaved
                    // keep the values set by the WorkstationExam constructor.
                    if (registrationNumberIsExported.ContainsKey(we.StuffCode))
                    {
                        we.Number = registrationNumberIsExported[we.StuffCode].RegistrationNumber;
                        we.IsSaved = registrationNumberIsExported[we.StuffCode].IsExported;
                    }
                }
                // The view is filled through DoInvoke, and only when the EVVETIA query returned a
                // list.
                CurrentView.DoInvoke(() => { View.InitData(_data); });
            }
        }

        /// <summary>
        /// Returns false only when the operator refuses to delete earlier packages and blanks from
        /// the drive; nothing is written in that case. Otherwise old packages and blanks are
        /// deleted before any answer file is written. Each record with EVVETIA info becomes one
        /// encrypted file and is marked exported right after its own file is written. If a write
        /// throws partway, earlier records stay marked.
        /// </summary>
        private bool SaveToEncryptFile(DriveInfo drive, ExamInfo exam, List<WorkstationExam> data)
        {
            // Collects packages and blanks already on the drive for this exam, so they can be
            // removed before new files are written.
            List<ExportItem> oldFiles = new List<ExportItem>();
            oldFiles.AddRange(FileParser.GetKbnkFiles(drive, exam));
            oldFiles.AddRange(FileParser.GetBlank(drive, exam));
            // The else belongs to the inner MessageBox check: files are deleted only after Yes.
            // Any other answer returns false with nothing deleted or written.
            if (oldFiles.Any())
                if (MessageBox.Show(Resources.RemoveOldPackagesAndBlanksConfirmation,"Сохранение ответов", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) != DialogResult.Yes)
                    return false;
                else
                    foreach (var oldFile in oldFiles)
                        File.Delete(oldFile.FullFileName);

            // The answer folder is created lazily, only once a record with EVVETIA info is
            // reached. If no record has info, no folder is created.
            var answerDir = FileParser.GetAnswerFolder(exam, drive);
            foreach (var item in data)
            {
                var infoEvvetia = Events.GetEvvetiaInfoItem(item.StuffCode);
                // A record whose EVVETIA info is missing is skipped without an error and stays
                // unsaved.
                if (infoEvvetia == null) //если инфо о киме отсутствует
                    continue;

                if (!Directory.Exists(answerDir))
                    Directory.CreateDirectory(answerDir);

                var resultFile = Path.Combine(answerDir, FileParser.GetAnswerFileName(infoEvvetia));
                // The old file is deleted first because OpenOrCreate does not truncate. A shorter
                // new payload would otherwise leave trailing bytes from the previous file.
                if (File.Exists(resultFile))
                    File.Delete(resultFile);
                using (var fs = new FileStream(resultFile, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    using (var ms = new MemoryStream())
                    {
                        // UTF-16 little-endian with no byte-order mark, indented, and without an
                        // XML declaration.
                        var settings = new XmlWriterSettings { Encoding = new UnicodeEncoding(false, false), Indent = true, OmitXmlDeclaration = true };
                        Serializer.Serializer.XSerializer.Serialize(item, settings, ms);
                        // Rewinds the stream after serialization, before its content is handed to
                        // Encrypt.
                        ms.Position = 0;
                        var bufer = ms.Encrypt();
                        fs.Write(bufer, 0, bufer.Length);
                    }
                }
                // mark as saved
                infoEvvetia.IsExported = true;
                item.IsSaved = true;
                // The record is persisted right after its own file, so each file written leaves
                // its record marked exported even if a later record fails.
                Events.SaveEvvetiaInfo(infoEvvetia);
            }
            return true;
        }

        /// <summary>
        /// Async void: exceptions that escape the handler go nowhere, which is why the work inside
        /// the progress form is wrapped in try/catch.
        /// </summary>
        private async void View_OnSaveToDrive(string driveName)
        {
            var isError = false;
            var drive = DriveFolder.Get(driveName);
            var infoExam = Events.GetAuditoriumInfo(); //get current exam
            // Without current auditorium info, nothing is exported and the operator is told there
            // is no data.
            if (infoExam != null)
            {
                _exportProgressForm = new ExportProgressForm();
                // All export work runs in the callback given to the progress form; each exit path
                // closes the form through CloseExport.
                _exportProgressForm.Show(CurrentView.ParentForm, async () =>
                {
                    try
                    {
                        // Stays false when the operator refuses deletion or any exception is
                        // caught below. The return that follows then skips the journal, backup,
                        // eject and working-folder deletion.
                        var answerWasSaved = false;
                        (this.View as UserControl)
                            .DoInvoke(() =>
                            {
                                try
                                {
                                    AutofacBuilder.Get<ILogger>().Info("Время начало экспорта - " + DateTime.Now.ToShortTimeString());
                                    // SaveToEncryptFile shows a MessageBox and touches controls,
                                    // so it runs through the view's DoInvoke.
                                    answerWasSaved = SaveToEncryptFile(drive, infoExam, _data);
                                    AutofacBuilder.Get<ILogger>().Info("Время окночания экспорта - " + DateTime.Now.ToShortTimeString());
                                    CloseExport();
                                }
                                catch (UnauthorizedAccessException e)
                                {
                                    // An access-denied failure does not set isError, but
                                    // answerWasSaved stays false, so the handler still returns
                                    // before the eject.
                                    this.Logger.LoggerState(e);
                                    CloseExport();
                                    MessageBox.Show("Отказано в доступе к " + drive.RootDirectory.Name, "Расположение не доступно", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                catch (IOException e)
                                {
                                    this.Logger.LoggerState(e);
                                    CloseExport();
                                    MessageBox.Show($"Не удалось корректно записать информацию на переносной носитель {drive.Name}\r\nПроверьте, что носитель подключен, исправен и имеет свободное место", "Станция КЕГЭ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    isError = true;
                                }
                                catch (Exception e)
                                {
                                    this.Logger.LoggerState(e);
                                    CloseExport();
                                    MessageBox.Show($"Не удалось корректно записать информацию на переносной носитель {drive.Name}\r\nПроверьте, что носитель подключен, исправен и имеет свободное место", "Станция КЕГЭ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    isError = true;
                                }
                            });
                        if (!answerWasSaved) // если ответы не были сохранены что-то пошло не так или нет
                            return;

                        // после экспорта активируем чекбокс
                        this._data[0].IsSaved = true;
                        View.InitData(this._data);
                        View.SetCheckBox();
                        //Сохраняем в журнал дату и время экспорта
                        var examInfo = Events.GetAuditoriumInfo();
                        examInfo.DateTimeExportRecords = DateTime.Now;
                        Events.SaveAuditoriumInfo(examInfo, true);
                        var pathToSaveLog = this.GetPath();
                        // Example: RegionCode 7, StationCode 12, AuditoriumCode 5, PositionNumber
                        // 3 and SubjectCode 27 give "KegeJournal_07001200500327_" followed by the
                        // exam date as yyyyMMdd. Values with more digits than the format keep all
                        // their digits.
                        string logName = String.Format("KegeJournal_{0:00}{1:0000}{2:000}{3:000}{4:00}_{5:yyyyMMdd}",
                            infoExam.AuditoriumInfo.RegionCode,
                            infoExam.AuditoriumInfo.StationCode,
                            infoExam.AuditoriumInfo.AuditoriumCode,
                            infoExam.AuditoriumInfo.PositionNumber,
                            infoExam.SubjectCode.SubjectCode,
                            infoExam.Date);
                        try
                        {
                            // The portal journal is written to the drive before the database
                            // backup. If it throws an IOException, the backup is skipped.
                            await SaveReport(driveName);
                            if (!Directory.Exists(pathToSaveLog))
                                pathToSaveLog = Directory.CreateDirectory(pathToSaveLog).FullName;
                            // The backup file lands in the local journals folder next to the log,
                            // not on the drive. Its result is reported through
                            // OnDatabaseBackupComplete.
                            Events.BackupDatabase(Path.Combine(pathToSaveLog, logName + ".dat"), OnDatabaseBackupComplete);
                        }
                        catch (IOException e)
                        {
                            isError = true;
                            (this.View as UserControl).DoInvoke(() =>
                            {
                                this.CloseExport();
                                this.CurrentView.DoInvoke(() =>
                                {
                                    MessageBox.Show(CurrentView.ParentForm,
                                        "Ошибка сохранения журнала!\n" + e.Message, "Внимание",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                });
                            });
                            this.Logger.LoggerState(this, "View_OnExportToDrive", false, e.Message + "\n" + e.StackTrace);
                            // Returning here skips the final block, so the drive is not ejected
                            // and the working directory is not deleted.
                            return;
                        }

                        // Re-reads every record whose EvvetiaNumber matches an exported StuffCode.
                        // ToDictionary throws on duplicate numbers, and that lands in the catch
                        // below.
                        var evvetiaInfos = Events.GetEvvetiaInfo(x => _data.Select(z=>z.StuffCode).Contains(x.EvvetiaNumber)).ToDictionary(x => x.EvvetiaNumber, y => y);
                        foreach (var item in _data)
                        {
                            if (evvetiaInfos.ContainsKey(item.StuffCode))
                            {
                                evvetiaInfos[item.StuffCode].IsExported = true;
                                item.IsSaved = true;
                                Events.SaveEvvetiaInfo(evvetiaInfos[item.StuffCode]);
                            }
                        }
                        // завершить запись журнала event'ов
                        Events.Flush();
                    }
                    catch (Exception e)
                    {
                        // A failure anywhere after the encrypted files were written sets isError,
                        // so the drive is left mounted.
                        isError = true;
                        //полностью скрываем форму сохранения, чтобы не отвлекать внимание участника
                        (this.View as UserControl).DoInvoke(CloseExport);

                        (this.View as UserControl).DoInvoke(() =>
                        {
                            //Закрываем форму процесса сохранения
                            CloseExport();

                            CurrentView.DoInvoke(() =>
                            {
                                MessageBox.Show(CurrentView.ParentForm, "Проверьте носитель и наличие свободного места!", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            });
                        });

                        //Сообщаем об ошибке в программе
                        this.Logger.LoggerState(this, "View_OnExportToDrive", false, e.Message + "\n" + e.StackTrace);
                    }

                    // Reached after success and after the outer catch; the early returns above do
                    // not reach it.
                    CurrentView.DoInvoke(() =>
                    {
                        //Закрываем форму процесса сохранения
                        CloseExport();

                        // The drive is ejected only when no step reported an error. Eject failures
                        // are logged and not shown.
                        if (!isError)
                        {
                            // Программное извлечение флешки из системы.
                            try
                            {
                                // A false result means the eject did not happen. The operator is
                                // then told to eject the device through Windows.
                                var hardwareEjected = _wmiService.EjectDevice(drive.Name);

                                if (!hardwareEjected)
                                {
                                    MessageBox.Show("Ответ участника экзамена и электронный журнал проведения экзамена станции КЕГЭ успешно сохранены. Не удалось выполнить программное извлечение флеш-накопителя. Завершите выполнение всех программ и закройте все окна, которые могут использовать это устройство, а затем выполните безопасное извлечение устройства средствами Windows.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show(CurrentView.ParentForm,
                                        "Ответ участника экзамена и электронный журнал проведения экзамена станции КЕГЭ успешно сохранены. Выполнено безопасное извлечение флеш-накопителя. При необходимости формирования сопроводительного бланка и протокола подключите флеш-накопитель повторно",
                                        "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception e)
                            {
                                AutofacBuilder.Get<ILogger>().Error(e, true);
                            }
                        }

                        // рабочая папка для удаления
                        var workingFolder = infoExam.GetExamWorkingDirectory();

                        try
                        {
                            // Runs after successful exports and after failures caught by the outer
                            // catch.
                            infoExam.DeleteWorkingDirectory();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Logger.Error("Не удалось удалить рабочую папку.", ex);

                            // Opens the leftover folder only if it still exists, so the operator
                            // can remove it by hand.
                            if (Directory.Exists(workingFolder))
                                Process.Start(workingFolder);
                        }
                    });
                });
            }
            else
                MessageBox.Show(CurrentView.ParentForm, "Нет данных для сохранения!", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The only way this step advances, since IsStepCompleted is always false.
        /// </summary>
        private void View_OnExport()
        {
            ToNextStep();
        }
        /// <summary>
        /// A null file name is the failure signal from the backup. Success needs no message.
        /// </summary>
        private void OnDatabaseBackupComplete(string file)
        {
            if (file == null)
            {
                CurrentView.DoInvoke(() =>
                {
                    MessageBox.Show(CurrentView,"В процессе сохранения журнала возникла ошибка.\n\rОписание ошибки в логе программы","Сохранение журнала",MessageBoxButtons.OK,MessageBoxIcon.Information);
                });
                return;
            }
            CurrentView.DoInvoke(() =>
            {
                //do nothing
            });
        }

        protected ExamInfo InfoExam;

        private ExportProgressForm _exportProgressForm;

        /// <summary>
        /// Safe to call repeatedly: the field is cleared after the first close, so later calls do
        /// nothing. DoEvents lets the closed form disappear from the screen before the next message
        /// box.
        /// </summary>
        private void CloseExport()
        {
            if (_exportProgressForm != null)
            {
                _exportProgressForm.Close();
                _exportProgressForm.Dispose();
                _exportProgressForm = null;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Полный путь папки, куда будет сохранен отчет
        /// </summary>
        private string GetPath()
        {
            // The journals folder sits beside the log file's directory. View_OnSaveToDrive creates
            // it when it is missing.
            string result = Path.Combine(Path.GetDirectoryName(AutofacBuilder.Get<ILogger>().GetLogPath()), "journals");
            return result;
        }

        /// <summary>
        /// Создает и сохраняет на указанный носитель журнал для передачи на федеральный портал
        /// </summary>
        private async Task SaveReport(string drivePath)
        {
            // The journal manager reports success or failure as a bool, and each result is shown
            // to the operator on the view's thread.
            if (await _kegeJournalManager.CreateKegeJournal(drivePath))
                this.CurrentView.DoInvoke(() =>
                {
                    MessageBox.Show("Журнал для передачи на федеральный портал успешно сохранен",
                    "Сохранение журнала", MessageBoxButtons.OK, MessageBoxIcon.Information);      
                });                
            else this.CurrentView.DoInvoke(() =>
            {
                MessageBox.Show("При сохранении журнала произошла ошибка!",
                    "Сохранение журнала", MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
                
        }
    }
}
