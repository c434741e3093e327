using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;
using Evvetia.Crypto.Infrastructure;
using Evvetia.ProtocolEntities.Enums;

namespace Evvetia.Kege.Datasource.Data
{
    /// <summary>
    /// Exam session record for this workstation. It holds the exam identity, auditorium placement,
    /// packages, activation and crypto state, and the working folder helpers.
    /// </summary>
    [Serializable]
    public class ExamInfo : DatasourceEnity
    {
        bool _hasRecord;
        DateTime? _examDateTime;
        AnswerState? _statePassport;
        bool _testEvvetiaShow;

        public string AppVersion { get; set; }

        /// <summary>
        /// Конструктор для сериализации
        /// </summary>
        public ExamInfo()
        {
            // StatePassport's getter reads .Value, so both constructors start it at None.
            // SubjectCode is set so that SubjectCodeName and ToLogExam have a subject on a
            // deserialized record.
            _statePassport = AnswerState.None;
            SubjectCode = new Subject();
        }

        public ExamInfo(int waveCode, int subjectCode, int examGlobalId)
        {
            _statePassport = AnswerState.None;

            WaveCode = waveCode;
            SubjectCode = Subject.GetSubject(subjectCode);
            ExamGlobalId = examGlobalId;
        }

        #region Информация о запуске организатора
        public string CurrentWizardStep { get; set; }
		
		#endregion

        public bool CryptoInstalled { get; set; }
		public SelectedCspContainer SelectedCspContainer { get; set; }
		public bool? IsConfirmedCspContainer { get; set; }

		public DateTime CspCheckedDate { get; set; } 

        /// <summary>
		/// Симметричный ключ для трансфера ответов
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public SymmetricKeyContainer SymmetricKey { get; set; }

        /// <summary>
        /// Данные по пакету из ПД-1
        /// </summary>
        public FullPackage FullPackage { get; set; }

        /// <summary>
        /// Список слепков резервных пакетов брошюр
        /// </summary>
        public FullPackage ReservePackage { get; set; }

        /// <summary>
        /// Время загрузки резервного пакета
        /// </summary>
        public DateTime? ReservePackageLoadDate { get; set; }

        /// <summary>
        /// Набор информации о пакетах на КИМ
        /// </summary>
        public Package Package { get; set; }

        /// <summary>
        /// Содержит глобальный код этапа экзаменов
        /// </summary>
        public int WaveCode { get; set; }

        /// <summary>
        /// Содержит глобальный код предмета
        /// </summary>
        public Subject SubjectCode { get; set; }

        /// <summary>
        /// Глобальный код обонх таблиц
        /// </summary>
        public int ExamGlobalId { get; set; }

       /// <summary>
       /// Если существует дата экзамена в таблице
       /// ВместоPS05CTRL check результат выполнения шага
       /// </summary>
       public bool? SystemDateSuccess { get; set; }

        /// <summary>
        /// Структура аудитории
        /// </summary>
        public AuditoriumInfo AuditoriumInfo { get; set; }

        /// <summary>
        /// IsNew and IsComplete split on ExamGlobalId: 0 is new, a positive id is complete, and a
        /// negative id is neither.
        /// </summary>
        public bool IsNew => ExamGlobalId == 0;

        public override string ToString()
        {
            var message = new StringBuilder();
            message.AppendLine("Версия: " + AppVersion);
            message.AppendLine("Этап: " + this.GetWave());
            message.AppendLine("Предмет: " + this.SubjectCodeName);
            message.AppendLine("Дата экзамена: " + this.GetExamDate());
            message.AppendLine("Код активации: " + this.ActivationCode);
            if (AuditoriumInfo != null)
            {
                message.AppendLine($"Код региона: {AuditoriumInfo.RegionCode:00}");
                message.AppendLine("Наименование региона: " + this.AuditoriumInfo.GetRegionName());
                message.AppendLine($"Код ППЭ: {AuditoriumInfo.StationCode:0000}");
                message.AppendLine($"Код аудитории: {AuditoriumInfo.AuditoriumCode:0000}");
                message.AppendLine($"Компьютер: {AuditoriumInfo.PositionNumber}");
            }
            return message.ToString();
        }

        // если существует св-во, проверка на null не проводится
        public string SubjectCodeName => SubjectCode.ToString();

        public DateTime ExamDateDate 
        {
            get
            {
                // Looks up the Exam record on every read. With no record or no date the value is
                // DateTime.MinValue.
                _examDateTime = this.GetDate();
                if (!_examDateTime.HasValue)
                {
                    _examDateTime = DateTime.MinValue;
                }
                return _examDateTime.Value;
            }
        }

        /// <summary>
        /// Зарезервированная дата проведения экзамена
        /// (создается в альтернативном режиме HS-1 статус=13)
        /// </summary>
        public DateTime? AlternativeExamDate => this.GetAlternativeExamDate();

        public bool IsComplete => ExamGlobalId > 0;

        /// <summary>
        /// Показывать все страницы КИМ 1-й, 2-й части
        /// </summary>
        public bool TestEvvetiaShowAllPages { get; set; }

        /// <summary>
        /// Если true - будет происходить загрузка из БД
        /// </summary>
        public bool TestEvvetiaShow
        {
            get => _testEvvetiaShow;
            set
            {
                _testEvvetiaShow = value;
                // Turning test mode off also resets the passport flag and state, so old passport
                // data does not outlive test mode.
                if (!_testEvvetiaShow)
                {
                    IsPassport = false;
                    StatePassport = AnswerState.None;
                }
            }
        }

        /// <summary>
        /// Код активации, который вводит код
        /// </summary>
        public string ActivationCode { get; set; }

        /// <summary>
        /// Если true , то код активации верный
        /// </summary>
        public bool ActivatiCodeState { get; set; }

        /// <summary>
        /// Если true - то организатор в аудитории начал проведения экзамена
        /// </summary>
        public bool IsOrganizatorStarted { get; set; }

        /// <summary>
        /// Если true - то запись шагов запуска создана,в противном случае false
        /// </summary>
        public bool ExistStartEvvetiaInfo { get; set; }

        /// <summary>
        /// Путь к папке КИМ. Если не указано, то берет по умолчанию из пакетов EvvetiaLab
        /// </summary>
		public string EvvetiaSourcePath { get; set; }

        /// <summary>
        /// Режим завершения экзамена 0-обычный, 1-досрочный
        /// </summary>
        public int FinishType { get; set; }

        /// <summary>
        /// Имя файла с секретным фразой
        /// </summary>
        public string FileKeyName { get; set; }

        public string GetExamFolderName()
        {

            // The folder sits under RecordPath. FullName normalizes the separators and keeps the
            // trailing one.
            return new DirectoryInfo(EnvironmentSpecialFolder.RecordPath + @"/" + GetPartExamFolderName() + @"/").FullName;
        }

        public string GetPartExamFolderName()
        {
            // Requires AuditoriumInfo and SubjectCode. Region 7, subject 2, station 123,
            // auditorium 45 and computer 3 give "07-02-<yyyyMMdd>-0123-0045-003", and a missing
            // date formats as 00010101.
            return $"{AuditoriumInfo.RegionCode:00}-{SubjectCode.SubjectCode:00}-{ExamDateDate:yyyyMMdd}" +
                   $"-{AuditoriumInfo.StationCode:0000}-{AuditoriumInfo.AuditoriumCode:0000}" +
                   $"-{AuditoriumInfo.PositionNumber:000}";
        }

        public string GetNameTestExam()
        {
            // The date part is dd.MM.yyyy, or empty when unknown. Codes are not padded, so subject
            // 2 and wave 5 give "<date>-2-5".
            return $"{CurrentDateExam()}-{SubjectCode.SubjectCode}-{WaveCode}";
        }

        public bool IsValid()
        {
            // AuditoriumInfo must be set before calling. A reserve auditorium may keep code 0, but
            // all other codes must be non-zero.
            return AuditoriumInfo.RegionCode != 0 && AuditoriumInfo.StationCode != 0
                   && (AuditoriumInfo.AuditoriumCode != 0 || AuditoriumInfo.IsReserve)
                   && AuditoriumInfo.PositionNumber != 0
                   && WaveCode != 0 && SubjectCode != null && SubjectCode.SubjectCode != 0
                   && ExamGlobalId != 0;
        }


        /// <summary>
        /// Compares only ExamGlobalId, subject code and wave, ignoring auditorium, date and state.
        /// Two nulls are equal and one null is not. Non-null operands need a SubjectCode.
        /// </summary>
        public static bool operator ==(ExamInfo x, ExamInfo y)
        {
            if (ReferenceEquals(null, x) && ReferenceEquals(null, y))
            {
                return true;
            }
            if (ReferenceEquals(null, x) && !ReferenceEquals(null, y))
            {
                return false;
            }
            if (!ReferenceEquals(null, x) && ReferenceEquals(null, y))
            {
                return false;
            }
            if (x.ExamGlobalId != y.ExamGlobalId)
            {
                return false;
            }
            if (x.SubjectCode.SubjectCode != y.SubjectCode.SubjectCode)
            {
                return false;
            }
            if (x.WaveCode != y.WaveCode)
            {
                return false;
            }
            return true;
        }

        public static bool operator !=(ExamInfo c1, ExamInfo c2)
        {
            return !(c1 == c2);
        }

        public bool MuteMelody { get; set; }

        public LogExamInfo ToLogExam()
        {
            // Missing auditorium info is recorded as -1 in each auditorium field. SubjectCode must
            // be set.
            return new LogExamInfo
                {
                    WaveCode = WaveCode,
                    SubjectCode = SubjectCode.SubjectCode,
                    ExamGlobalId = ExamGlobalId,
                    ExamDateDate = ExamDateDate,
                    RegionCode = AuditoriumInfo?.RegionCode ?? -1,
                    StationCode = AuditoriumInfo?.StationCode ?? -1,
                    AuditoriumCode = AuditoriumInfo?.AuditoriumCode ?? -1,
                    PositionNumber = AuditoriumInfo?.PositionNumber ?? -1
                };
        }

        public string CurrentDateExam()
        {
            return this.GetExamDate();
        }

        public bool IsPassport { get; set; }

        public AnswerState StatePassport
        {
            // Never null, because both constructors set None and the setter takes only a non-null
            // value.
            get => _statePassport.Value;
            set => _statePassport = value;
        }

        public PasswordData PasswordData { get; set; }

	    #region Лог.инфо для Тестового КИМа

	    /// <summary>
	    /// Список загруженных Тестовых КИМов
	    /// </summary>
	    public List<string> LoadedEvvetia { get; set; }

	    #endregion

		/// <summary>
		/// Загружавлись ли тестовые БКИМы из нилады. Если true, то, что-то загружалось.
		/// </summary>
		public bool EvvetiaSourceIsAppData { get; set; }

		/// <summary>
		/// Время последнего экспорта записей
		/// </summary>
		public DateTime? DateTimeExportRecords { get; set; }

		/// <summary>
		/// Причина завершения экзамена
		/// </summary>
		public EndExamReason Reason { get; set; }

        /// <summary>
        /// Выводить КИМ в табличном режиме
        /// </summary>
	    public bool TableMode { get; set; }

        /// <summary>
        /// Рабочая папка для экзамена.
        /// </summary>
	    public string WorkingDir { get; set; }

        /// <summary>
        /// ПО зарегистрировано.
        /// </summary>
	    public bool SoftwareRegisterd { get; set; }

		#region Extra Functions
		public string GetExamWorkingDirectory()
        {
            // A null WorkingDir falls back to the user's Personal folder. The subfolder is named
            // by exam date as yyyy.MM.dd, or 0001.01.01 when no date is known.
            return System.IO.Path.Combine(WorkingDir ?? Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                $"{ExamDateDate:yyyy.MM.dd}");
        }

        /// <summary>
        /// Очистка рабочей папки
        /// </summary>
        public void ClearWorkingDirectory()
        {
            // Unless an exception is thrown, the folder exists and is empty afterwards.
            var workingDir = GetExamWorkingDirectory();
            if (string.IsNullOrEmpty(workingDir)) return;

            if (!Directory.Exists(workingDir))
            {
                Directory.CreateDirectory(workingDir);
            }
            else
            {
                // A folder that is already empty is left untouched.
                if (!Directory.EnumerateFileSystemEntries(workingDir).ToList().Any()) return;
                try
                {
                    //очистить содержимое папки
                    Directory.Delete(workingDir, true);
                    // The contents are removed by deleting the whole folder recursively and
                    // recreating it, so the folder itself must be deletable.
                    Directory.CreateDirectory(workingDir);
                }
                catch (IOException)
                {
                    // The rethrown exception carries only a user-facing message asking for manual
                    // cleanup.
                    throw new IOException("Не удалось удалить файлы в рабочей папке экзамена. " +
                                          "Выполните удаление вручную.");
                }
                catch (UnauthorizedAccessException)
                {
                    throw new UnauthorizedAccessException("Недостаточно прав доступа для работы с папкой");
                }
            }
        }

        /// <summary>
        /// Удаление рабочей папки
        /// </summary>
	    public void DeleteWorkingDirectory()
	    {
            // A missing folder is not an error. Any failure during the delete surfaces as a plain
            // Exception with the manual-cleanup message.
            var workingDir = GetExamWorkingDirectory();
            try
	        {
                //удаление папки
	            if (Directory.Exists(workingDir))
	            {
	                Directory.Delete(workingDir, true);
	            }
	        }
	        catch (Exception)
	        {
                throw new Exception("Не удалось удалить файлы в рабочей папке экзамена. Выполните удаление вручную.");
	        }
	    }
		#endregion
    }
}
