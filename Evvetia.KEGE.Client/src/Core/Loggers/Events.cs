/*
 * Keeps the current exam and current EVVETIA record in static fields. Its methods read and write
 * reserve packages, registered software, exam flags, key and crypto-container state and the master
 * auditorium through a data-source service. Most members either query that service with a
 * predicate, or change the current exam and then save it. SaveAuditoriumInfo is the only place the
 * current exam is set, so it must run before the many members that dereference that exam without a
 * check. Saving or removing a package raises OnChangePackage on IApplicationMessage. The file also
 * defines event arguments carrying a check state, an exception and answer results.
 */
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Helpers;
using Evvetia.KEGE.Client.Dto;
using System;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.StationLogic;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Evvetia.Crypto.Infrastructure;
using Evvetia.KEGE.Client.Services;
using Evvetia.Common.Services;

namespace Evvetia.KEGE.Client.Core.Loggers
{
    /// <summary>
    /// Static facade over the local data store; all state goes through the current exam and EVVETIA
    /// held in static fields, so every caller on every thread shares one session.
    /// </summary>
    public class Events
    {
        /// <summary>
        /// Null until SaveAuditoriumInfo assigns it; that method is the only writer.
        /// </summary>
        private static ExamInfo _currentExam;
        /// <summary>
        /// Written by SaveEvvetiaInfo and GetLastEvvetiaInfo.
        /// </summary>
        private static EvvetiaInfo _currentEvvetia;

        /// <summary>
        /// A package counts as active while DeleteDateTime is unset; returns null when none exists,
        /// and the first match in store order if several do.
        /// </summary>
        public static ReservePackage GetActivePackage(Guid examKey)
        {
            return Database.GetAll<ReservePackage>(p => p.ExamKey == examKey && !p.DeleteDateTime.HasValue).FirstOrDefault();
        }

        /// <summary>
        /// The listeners are notified only after the save, so they see the stored package.
        /// </summary>
        public static void SavePackage(ReservePackage package)
        {
            Database.Save(package);
            AutofacBuilder.Get<IApplicationMessage>().OnChangePackage();
        }
        /// <summary>
        /// The file is deleted first, with errors ignored, and the record is then soft-deleted by
        /// stamping DeleteDateTime: GetActivePackage stops returning it, while GetReservePackages
        /// still does.
        /// </summary>
        public static void RemovePackage(ReservePackage package)
        {
            RemovePackage(package.FullFileName);
            package.DeleteDateTime = DateTime.Now;
            Database.Save(package);
            AutofacBuilder.Get<IApplicationMessage>().OnChangePackage();
        }
        /// <summary>
        /// Does nothing when the exam has no active package.
        /// </summary>
        public static void RemovePackage(ExamInfo examInfo)
        {
            var package = GetActivePackage(examInfo.Key);
            if (package != null)
                RemovePackage(package);

        }
        /// <summary>
        /// Any exception from the existence check or the delete is swallowed, so a missing or
        /// locked file never fails the caller.
        /// </summary>
        public static void RemovePackage(string packagePath)
        {
            try
            {
                if (File.Exists(packagePath))
                    File.Delete(packagePath);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Includes soft-deleted packages, unlike GetActivePackage.
        /// </summary>
        public static IEnumerable<ReservePackage> GetReservePackages(Guid examKey)
        {

            return Database.GetAll<ReservePackage>(p => p.ExamKey == examKey);
        }

        public static void RegisterSoftware(RegisteredSoftware software)
        {
            Database.Save(software);
        }
        public static void RegisterSoftware(List<RegisteredSoftware> collection)
        {
            Database.SaveCollection(collection);
        }
        public static void UnregisterSoftware(RegisteredSoftware software)
        {
            // Removes by Key alone, whatever exam the record belongs to.
            Database.Remove<RegisteredSoftware>(s => s.Key == software.Key);
        }
        /// <summary>
        /// Removes every software record bound to the exam.
        /// </summary>
        public static void UnregisterSoftware(Guid examInfoId)
        {
            Database.Remove<RegisteredSoftware>(s => s.ExamInfoId == examInfoId);
        }
        public static List<RegisteredSoftware> GetRegisteredSoftware(Guid examInfoId)
        {
            // Loads all records and filters in memory, then orders them with
            // RegisteredSoftwareComparer.
            var list = Database.GetAll<RegisteredSoftware>().
              Where(s => s.ExamInfoId == examInfoId).ToList();
            list.Sort(new RegisteredSoftwareComparer());
            return list;
        }
        public static List<RegisteredSoftware> CopySoftwareFromLastExam(Guid examInfoId)
        {
            // Source exam is the most recent by Date among exams with SoftwareRegisterd set; ?.Key
            // yields null when there is none.
            var exam = GetAllExamsInfo().Where(e => e.SoftwareRegisterd).OrderByDescending(e => e.Date)
                .FirstOrDefault()?.Key;

            // Only the listed fields are copied, each copy rebound to the target exam id.
            var list = Database.GetAll<RegisteredSoftware>()
                .Where(s => s.ExamInfoId == exam).ToList()
            .Select(s => new RegisteredSoftware
            {
                ExamInfoId = examInfoId,
                SoftwareType = s.SoftwareType,
                Name = s.Name,
                Version = s.Version,
                ProgrammingLanguage = s.ProgrammingLanguage,
                RegisterType = s.RegisterType

            }).ToList();
            // Copies are saved before sorting; the sort only reorders the returned list.
            RegisterSoftware(list);
            list.Sort(new RegisteredSoftwareComparer());
            return list;
        }

        public static List<Software> GetSoftwares()
        {
            return Software.Load();
        }

        /// <summary>
        /// Despite the name, returns the current exam itself; null before SaveAuditoriumInfo.
        /// </summary>
        public static ExamInfo GetAuditoriumInfo()
        {
            return _currentExam;
        }

        public static void SetTableMode(bool enable)
        {
            _currentExam.TableMode = enable;
            Database.Save(_currentExam);
        }

        public static void TestEvvetiaShowAllPages(bool complete)
        {
            _currentExam.TestEvvetiaShowAllPages = complete;
            Database.Save(_currentExam);

        }
        public static void TestEvvetiaShowComplete(bool complete)
        {
            _currentExam.TestEvvetiaShow = complete;
            Database.Save(_currentExam);

        }

        public static void RegAppsComplete(bool complete)
        {
            _currentExam.SoftwareRegisterd = complete;
            Database.Save(_currentExam);

        }

        /// <summary>
        /// An Exam is available only if no saved ExamInfo shares its ExamGlobalId.
        /// </summary>
        public static IEnumerable<Exam> GetAvalibleExam()
        {

            var existexam = Database.GetAll<ExamInfo>().Select(x => x.ExamGlobalId);
            return Database.GetAll<Exam>().Where(x => !existexam.Contains(x.ExamGlobalId));
        }

        /// <summary>
        /// The exam becomes current even when it is then rejected: an ExamGlobalId of -1 or a
        /// failed IsValid leaves it current but unsaved, and save=false only sets it current.
        /// </summary>
        public static void SaveAuditoriumInfo(ExamInfo info, bool save = true)
        {
            _currentExam = info;
            if (info.ExamGlobalId == -1) return;
            if (!info.IsValid()) return;
            if (save)
            {
                // The active-exam journal entry is written before the exam itself is saved.
                AutofacBuilder.Get<IVoiceDatasourceService>().SaveJournalActiveExam(info);
                Database.Save(info);
                if (info.AuditoriumInfo != null)
                {
                    // A master is created only when none exists and the codes pass: region 0,
                    // station 12, position 3 creates one; station 0 or position 0 skips it.
                    if (GetMaster() == null && info.AuditoriumInfo.RegionCode >= 0 &&
                        info.AuditoriumInfo.StationCode > 0 && info.AuditoriumInfo.PositionNumber > 0)
                        SaveMaster(info.AuditoriumInfo.RegionCode, info.AuditoriumInfo.StationCode,
                            info.AuditoriumInfo.PositionNumber);

                    // AuditoriumInfo is stored as a record of its own, separate from the exam.
                    Database.Save(info.AuditoriumInfo);
                }
            }
        }

        /// <summary>
        /// Ignored without a current exam; the confirmation is stamped with the time and both the
        /// exam and its selected container are saved.
        /// </summary>
        public static void SetCspChecked(bool value)
        {
            if (_currentExam != null)
            {
                _currentExam.IsConfirmedCspContainer = value;
                _currentExam.CspCheckedDate = DateTime.Now;
                Database.Save(_currentExam);
                Database.Save(_currentExam.SelectedCspContainer);
            }
        }

        /// <summary>
        /// The step name is kept in memory even when the exam is invalid, but is persisted only
        /// when IsValid passes.
        /// </summary>
        public static void SaveCurrentWizardStep(string typeName)
        {
            if (_currentExam != null)
            {
                _currentExam.CurrentWizardStep = typeName;
                if (!_currentExam.IsValid()) return;
                Database.Save(_currentExam);
            }
        }

        public static IEnumerable<ExamInfo> GetAllExamsInfo()
        {
            return Database.GetAll<ExamInfo>();
        }

        /// <summary>
        /// Among exams with an AuditoriumInfo, returns the one whose AuditoriumInfo.Date is newest;
        /// null when none.
        /// </summary>
        public static ExamInfo GetLastAuditoriumInfo()
        {
            return Database.GetAll<ExamInfo>(x => x.AuditoriumInfo != null).Select(x => new { Aud = x.AuditoriumInfo, Exam = x }).OrderByDescending(c => c.Aud.Date).Select(x => x.Exam).FirstOrDefault();
        }

        public static SymmetricKeyContainer GetSymmetricKeyContainer()
        {
            if (_currentExam != null)
                return _currentExam.SymmetricKey;
            return null;
        }

        public static string GetSymmetricKeyFileName()
        {
            if (_currentExam != null)
                return _currentExam.FileKeyName;
            return null;
        }
        /// <summary>
        /// Path.GetFileName keeps only the name, so "dir\exam.key" is stored as "exam.key" and null
        /// stays null.
        /// </summary>
        public static void SaveSymmetricKeyContainer(SymmetricKeyContainer key, string fileName = null)
        {
            if (_currentExam != null)
            {
                _currentExam.SymmetricKey = key;
                GetAuditoriumInfo().FileKeyName = Path.GetFileName(fileName);
            }
            Database.Save(_currentExam);
            // The journal action depends on whether a file name was passed: null logs
            // ActionEnum.ge, anything else logs KeyPasswordFileloadSuccess.
            if(fileName == null)
            AutofacBuilder.Get<IVoiceDatasourceService>().SaveJournal(LoggerLournalExtensions.Set(ActionEnum.ge, $"Успешно загружен ключ для эксамена {_currentExam}\n Имя файла ключа {fileName} "));
            else
                AutofacBuilder.Get<IVoiceDatasourceService>().SaveJournal(LoggerLournalExtensions.Set(ActionEnum.KeyPasswordFileloadSuccess, $@"Успешно загружен пароль ключа для эксамена {_currentExam}"));
        }

        /// <summary>
        /// Matches by ExamGlobalId and does not depend on the current exam.
        /// </summary>
        public static bool ExistsEvvetiaInfoByExamInfo(ExamInfo info)
        {
            return Database.Get<EvvetiaInfo>(x => x.ExamGlobalId == info.ExamGlobalId) != null;
        }

        /// <summary>
        /// True only above 900: a WaveCode of 901 gives true, 900 gives false.
        /// </summary>
        public static bool IsFCTExam()
        {
            return _currentExam != null && _currentExam.WaveCode > 900;
        }
        /// <summary>
        /// This and the two checks below return false when there is no exam or no AuditoriumInfo.
        /// </summary>
        public static bool IsUsb()
        {
            return _currentExam != null && _currentExam.AuditoriumInfo != null && _currentExam.AuditoriumInfo.Source == SourceType.Usb;
        }
        public static bool IsCd()
        {
            return _currentExam != null && _currentExam.AuditoriumInfo != null && _currentExam.AuditoriumInfo.Source == SourceType.Cd;
        }
        public static bool IsInternet()
        {
            return _currentExam != null && _currentExam.AuditoriumInfo != null && _currentExam.AuditoriumInfo.Source == SourceType.Internet;
        }
        public static void SavePasswordEvvetia(PasswordData passwordData)
        {
            _currentExam.PasswordData = passwordData;
            Database.Save(_currentExam);
        }

        public static PasswordData GetPasswordEvvetia()
        {
            return _currentExam.PasswordData;
        }
        /// <summary>
        /// Binds the EVVETIA to the current exam before saving so GetLastEvvetiaInfo can find it by exam.
        /// </summary>
        public static void SaveEvvetiaInfo(EvvetiaInfo info)
        {
            _currentEvvetia = info;
            _currentEvvetia.ExamInfo = _currentExam;
            Database.Save(_currentEvvetia);
        }

        /// <summary>
        /// Needs a current exam; it is dereferenced without a null check, as in GetEvvetiaInfoItem,
        /// SavePasswordEvvetia, GetPasswordEvvetia and the setters for table mode and completion flags.
        /// </summary>
        public static IEnumerable<EvvetiaInfo> GetEvvetiaInfo(Predicate<EvvetiaInfo> match)
        {
            return Database.GetAll(match).Where(x => x.ExamGlobalId == _currentExam.ExamGlobalId);
        }

        public static EvvetiaInfo GetEvvetiaInfoItem(string evvetiaNumber)
        {
            return Database.Get<EvvetiaInfo>(evvetia => evvetia.EvvetiaNumber == evvetiaNumber && evvetia.ExamGlobalId == _currentExam.ExamGlobalId);
        }

        public static void Flush()
        {
            Database.Flush();
        }

        public static EvvetiaInfo GetCurrentEvvetiaInfo()
        {
            return _currentEvvetia;
        }

        /// <summary>
        /// The argument is overwritten at once and has no effect. When the current exam has no EVVETIA
        /// records, the previously current EVVETIA is returned unchanged.
        /// </summary>
        public static EvvetiaInfo GetLastEvvetiaInfo(bool claer = false)
        {
            claer = false;
            var ex = GetAuditoriumInfo();
            // Records are matched through their ExamInfo against the current exam, whereas the
            // other EVVETIA lookups compare ExamGlobalId.
            var exam = Database.GetAll<EvvetiaInfo>(x => x.ExamInfo == ex);

            if (exam != null && exam.Any())
            {
                // The last record in store order becomes current.
                _currentEvvetia = exam.Last();
                return _currentEvvetia;
            }
            return _currentEvvetia;
        }

        /// <summary>
        /// Deletes every EVVETIA, answer dump and remaining-time dump of the current exam; does nothing
        /// when there is no exam.
        /// </summary>
        public static void ClearEvvetiaInfo()
        {
            if (_currentExam == null)
                return;
            // EVVETIA records are deleted one by one, while the two dump types below are removed
            // by predicate.
            foreach (EvvetiaInfo evvetia in Database.GetAll<EvvetiaInfo>(evvetia => evvetia.ExamGlobalId == _currentExam.ExamGlobalId))
            {
                Database.Delete(evvetia);
            }

            Database.Remove<AnswersDump>(x => x.ExamGlobalId == _currentExam.ExamGlobalId);
            Database.Remove<RemainingMinutesDump>(x => x.ExamGlobalId == _currentExam.ExamGlobalId);
        }

        public static void BackupDatabase(string path, Action<string> onComplete)
        {
            Database.Backup(path, onComplete);
        }

        /// <summary>
        /// Forwards to the current exam: it reads false without an exam, and the setter then does
        /// nothing.
        /// </summary>
        public static bool IsOrganizatorStarted
        {
            get
            {
                var audInfo = GetAuditoriumInfo();
                if (audInfo == null)
                    return false;
                return audInfo.IsOrganizatorStarted;
            }
            set
            {
                var audInfo = GetAuditoriumInfo();
                if (audInfo != null)
                {
                    audInfo.IsOrganizatorStarted = value;
                    Database.Save(audInfo);
                }
            }
        }

        /// <summary>
        /// True only when a container is selected and its confirmation is true; an unset
        /// confirmation counts as false.
        /// </summary>
        public static bool IsCryptoInstalled
        {
            get
            {
                return (_currentExam == null) ? false : (_currentExam.SelectedCspContainer != null ? _currentExam.IsConfirmedCspContainer.GetValueOrDefault() : false);
            }

        }

        /// <summary>
        /// DateTime.MinValue stands for no exam or no key loaded.
        /// </summary>
        public static DateTime GetKeyUploadTime
        {
            get
            {
                return (_currentExam == null || _currentExam.SymmetricKey == null) ? DateTime.MinValue : _currentExam.SymmetricKey.KeyUploadTime;
            }


        }

        public static bool IsConfirmedCspContainer
        {
            get { return _currentExam == null ? false : _currentExam.IsConfirmedCspContainer.GetValueOrDefault(); }
        }

        /// <summary>
        /// The setter saves the exam and the new container, and is ignored without a current exam.
        /// </summary>
        public static SelectedCspContainer CspContainerSelected
        {
            get
            {
                return (_currentExam == null) ? null : (_currentExam.SelectedCspContainer);
            }

            set
            {
                if (_currentExam != null)
                {
                    _currentExam.SelectedCspContainer = value;

                    Database.Save(_currentExam);
                    Database.Save(_currentExam.SelectedCspContainer);
                }
            }
        }

        /// <summary>
        /// The setter writes a journal entry, but the getter reads the exam's EvvetiaSourcePath, so a
        /// value set here is not read back through this property.
        /// </summary>
        public static string[] SelectedCdRom
        {
            get { return GetCdRom(); }
            set
            {
                // Old drive selections are removed before the new one is saved; both carry the
                // same action.
                Database.Remove<LoggerLournal>(x => x.Action == ActionEnum.ege);
                SaveCdRom(value);
            }
        }

        private static void SaveCdRom(string[] selectedCdLetter)
        {
            // Drives are joined with ';', so {"D:", "E:"} is stored as "D:;E:".
            Database.Save(new LoggerLournal(ActionEnum.ege, string.Join(";", selectedCdLetter)));

        }

        private static string[] GetCdRom()
        {
            // With no exam the source is empty, and "".Split(';') gives one empty element; only a
            // null path gives an empty array.
            string source = GetAuditoriumInfo() == null ? string.Empty : GetAuditoriumInfo().EvvetiaSourcePath;
            return source == null ? new string[0] : source.Split(';').ToArray();
        }

        /// <summary>
        /// Resolved from the container on every access rather than cached.
        /// </summary>
        private static IVoiceDatasourceService Database
        {
            get
            {
                return AutofacBuilder.Get<IVoiceDatasourceService>();
            }
        }

        /// <summary>
        /// Region is padded to two digits and station to four, so region 5, station 12 gives
        /// "05_0012_" plus the eight-digit exam date; throws if there is no exam or no
        /// AuditoriumInfo.
        /// </summary>
        public static string GetNameFolder()
        {
            var exam = GetAuditoriumInfo();
            return $@"{exam.AuditoriumInfo.RegionCode:00}_{exam.AuditoriumInfo.StationCode:0000}_{exam.ExamDateDate:yyyyMMdd}";
        }
        /// <summary>
        /// Получение мастера
        /// </summary>
        public static AuditoriumInfo GetMaster()
        {
            // Returns the first AuditoriumInfo flagged IsMaster, or null.
            return Database.Get<AuditoriumInfo>(x => x.IsMaster);
        }
        /// <summary>
        /// Сохранение Мастера
        /// </summary>
        /// <param name="regionCode"></param>
        /// <param name="stationCode"></param>
        /// <param name="positionNumber"></param>
        public static void SaveMaster(int regionCode, int stationCode, int positionNumber)
        {
            // An existing master is updated in place, so this method never adds a second one.
            var info = GetMaster();
            if (info == null)
                info = new AuditoriumInfo() { IsMaster = true };

            info.RegionCode = regionCode;
            info.StationCode = stationCode;
            info.PositionNumber = positionNumber;
            Database.Save(info);
        }

    }

    /// <summary>
    /// Carries the outcome of a check: its state, any exception raised, and each answer tuple
    /// paired with a flag.
    /// </summary>
    class CheckStateEventArgs : EventArgs
    {
        public CheckState CheckState { get; set; }

        public Exception Exception { get; set; }

        public IEnumerable<KeyValuePair<Tuple<Answer, string, string, string>, bool>> Result { get; set; }
    }
}
