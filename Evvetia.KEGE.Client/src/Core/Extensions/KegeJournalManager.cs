/*
 * Builds an exam-station report from the auditorium info, the last EVVETIA record, stored answer
 * dumps, WMI computer data and reserve packages, then serializes it and writes it to a folder at
 * the root of a chosen drive. CreateKegeJournal reads the static Events state first, queries the
 * datasource, awaits the computer info, and then asks the finished report for its own folder and
 * file name. The injected services are stored once in the constructor and used only inside that
 * method. Any failure is logged and turned into a false result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

using Evvetia.Common.Infrastructure;
using Evvetia.Common.WMI;
using Evvetia.Extension;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.ProtocolEntities.Protocols;
using Evvetia.ProtocolEntities.Extensions;
using Evvetia.Serializer.Serializer;

using Files.Core;
using Evvetia.Common.Services;
using Evvetia.ProtocolEntities.Items;
using Evvetia.ProtocolEntities.Enums;
using Evvetia.Common.Helper;

namespace Evvetia.KEGE.Client.Core.Extensions
{
	public class KegeJournalManager
	{
        #region Private and Protected Members

        private readonly ILogger _logger;

        /// <summary>
        /// Queried for AnswersDump rows to fill the task count and the answer labels.
        /// </summary>
        private readonly IVoiceDatasourceService _datasource;

        private readonly IWmiService _wmiService;

        private readonly IBSerializer _serializer;

        /// <summary>
        /// Its IsOvz flag picks the OVZ or COMMON station version written into the report.
        /// </summary>
        private readonly IVersionConfiguration _versionConfiguration;
        #endregion

        #region Constructor

        /// <summary>Инициализирует новый объект типа <c>KegeJournalManager</c>.</summary>
        public KegeJournalManager(ILogger logger, IVoiceDatasourceService datasource, IWmiService wmiService, IBSerializer serializer, IVersionConfiguration versionConfiguration)
        {
            _logger = logger;

            _datasource = datasource;

            _wmiService = wmiService;

            _serializer = serializer;

            _versionConfiguration = versionConfiguration;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Создание журнала Kege на диске
        /// </summary>
        public async Task<bool> CreateKegeJournal(string drivePath)
        {
            try
            {
                var auditorium = Events.GetAuditoriumInfo();
                // The predicate accepts every record, so this takes the last one, or null when
                // none exist; every report field read from it then falls back to its default.
                var infoEvvetia = Events.GetEvvetiaInfo( x => true ).LastOrDefault();
                int taskCount = 0;
                List<string> answerDumps = new List<string>();
                // Without an EVVETIA record, taskCount stays 0 and answerDumps stays an empty
                // list, not null.
                if ( infoEvvetia != null )
                {
                    // Only answers for the last EVVETIA, from the current exam and with a timestamp
                    // other than -1 are counted; the same filter is applied again below to list
                    // their labels.
                    taskCount = _datasource.GetAll<AnswersDump>( x => x.BrNumber == infoEvvetia.RegistrationNumber && x.AnswerTimestamp != -1 
                                                                    && x.ExamGlobalId == Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo().ExamGlobalId ).Count;
                    // Uses the same filter as the count above, so the number of labels collected
                    // matches TaskCount.
                    var answerDumpList = _datasource.GetAll<AnswersDump>( x => x.BrNumber == infoEvvetia.RegistrationNumber && x.AnswerTimestamp != -1 
                                                                                && x.ExamGlobalId == Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo().ExamGlobalId );
                    // Only the labels go into the report, in the order the datasource returns
                    // them.
                    answerDumps = answerDumpList.Select( x => x.Label ).ToList();
                }

                var computerInfo = await _wmiService.GetComputerInfo();

                // Packages are looked up by the auditorium key in every case, but the list is only
                // used when offline.
                var packages = Events.GetReservePackages( auditorium.Key ).ToList();
                string computerUniqueValue = null;
                // The hash is returned and the raw value it comes from is passed out through the
                // out parameter; both are stored in the report.
                string computerUniqueHash = WmiUtility.GetNewUniqueHash( out computerUniqueValue );

                List<ReservePack> reservePack = null;
                // Offline, every stored reserve package is listed; online, only the auditorium's
                // assigned package is, and the list stays null if there is none.
                if ( !Events.IsInternet() )
                {
                    reservePack = packages.Select( p => new ReservePack()
                                                        {
                                                            LoadDate = p.LoadDateTime,
                                                            Name = Path.GetFileName( p.FullFileName ),
                                                        } ).ToList();
                }
                else if ( Events.IsInternet() && auditorium.ReservePackage != null )
                {
                    reservePack = new List<ReservePack>();
                    reservePack.Add( new ReservePack()
                                    {
                                        Name = Path.GetFileName( auditorium.ReservePackage.FullPackageFileName ),
                                        LoadDate = auditorium.ReservePackageLoadDate ?? System.Data.SqlTypes.SqlDateTime.MinValue.Value,
                                    } );
                }

                // Fields that depend on the EVVETIA record use null-conditional access, so the
                // report can still be built when that record is absent.
                ProtocolKegeReport newfileByKegeJournal = new ProtocolKegeReport
                {
                    EvvetiaNumber = infoEvvetia?.EvvetiaNumber ?? "",
                    StationCode = auditorium.AuditoriumInfo.StationCode,
                    SubjectCode = auditorium.SubjectCode.SubjectCode,
                    RegionCode = auditorium.AuditoriumInfo.RegionCode,
                    PositionNumber = auditorium.AuditoriumInfo.PositionNumber,
                    SubjectName = auditorium.SubjectCode.SubjectName,
                    AuditoryCode = auditorium.AuditoriumInfo.AuditoriumCode,
                    BeginExam = infoEvvetia?.DateTimeBeginExam ?? System.Data.SqlTypes.SqlDateTime.MinValue.Value,
                    CompleteExam = infoEvvetia?.DateTimeCompleteExam,
                    ComputerInfo = computerInfo,
                    ComputerUniqueHash = computerUniqueHash,
                    ComputerUniqueValue = computerUniqueValue,
                    DateTimeExportRecords = auditorium.DateTimeExportRecords,
                    ExamDate = auditorium.ExamDateDate,
                    InputRegisterNumber = infoEvvetia?.DateTimeInputRegisterNumber,
                    StationVersion = _versionConfiguration.IsOvz ? StationVersion.OVZ : StationVersion.COMMON,
                    IsReserve = auditorium.AuditoriumInfo.IsReserve,
                    KeyUploadDate = Events.GetKeyUploadTime,
                    Place = $"{auditorium.AuditoriumInfo.PositionNumber:000}",
                    ReservePacks = reservePack,
                    SoftVersion = VersionHelper.ApplicationVersionFull( Assembly.GetExecutingAssembly() ),
                    TaskCount = taskCount,
                    WaveCode = auditorium.WaveCode,
                    Reason = auditorium.Reason,
                    CheckSum = infoEvvetia?.CheckSum,
                    AnswerDumps = answerDumps,
                    ExamType = Scheduler.Core.Enums.ExamType.KEGE,
                    AgreementDate = infoEvvetia?.AgreeResult,
                    FinishType = auditorium.FinishType
                };

                // Only the root of drivePath is used, so "E:\\sub" writes under "E:\\".
                string path = Path.Combine( DriveFolder.Get( drivePath ).Name, newfileByKegeJournal.GetReportFolder( null ) );

                // Creating the directory is needed only when it is missing, because the save below
                // writes the file into it.
                DirectoryInfo directoryInfo = new DirectoryInfo( path );
                if ( !directoryInfo.Exists )
                {
                    directoryInfo.Create();
                }

                // The report supplies its own file name, so the same report data always gets the
                // same name.
                string filePath = Path.Combine( path, newfileByKegeJournal.GetReportName( null ) );


                // Serialization is awaited before the save, so the bytes written hold the complete
                // report.
                var dataSerialize = await _serializer.SerializeAsync( newfileByKegeJournal );

                Files.Core.FileManager.SaveFile( filePath, dataSerialize, true, false, true );

                filePath = null;

                // True is returned only after the file has been saved.
                return true;
            }
            catch ( Exception ex )
            {
                // Any failure, including an invalid drive or a serialization error, is logged and
                // reported as false rather than thrown.
                _logger.Error( ex, true );
            }
            // Reached only after an exception has been logged.
            return false;
        }

        #endregion
    }
}
