/*
 * Turns the answers saved on a drive for one exam into encrypted package files, then produces a
 * blank report for each group of packages. Export stores the confirmation callback and calls
 * Prepare, which gathers the answers and the package and blank files already on the drive and asks
 * the callback to go on. Export then deletes those files and runs CreatePackages on a background
 * task. CreatePackages encrypts each group's answer bundle with the region's certificates, writes
 * the package and calls CreateBlanks. Results and failures come back only through the static
 * events, which are raised on that background thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Data.Transfer.Enities;
using Evvetia.Common.Exceptions;
using Evvetia.Common.Infrastructure;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Crypto.Interfaces;
using Evvetia.Crypto.Interfaces.Entities;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Entity;
using Evvetia.KEGE.Client.Core.ExportEventArgs;
using Evvetia.KEGE.Client.Dto;
using Evvetia.KEGE.Client.Services.Reports;
using Evvetia.KEGE.Client.Utils;
using Evvetia.Serializer.Serializer;
using Evvetia.Extension;

namespace Evvetia.KEGE.Client.Services.Export
{
    /// <summary>
    /// The services are injected per instance, but the events are static, so every subscriber hears
    /// completions from any instance.
    /// </summary>
    internal class ExportService
    {
        #region Fields and Properties

        /// <summary>
        /// Raised when a background run ends, with the blank paths on success, or with a message,
        /// HasError set and Blanks null on failure.
        /// </summary>
        public static event EventHandler<ExportCompletedEventArgs> ExportCompleted;

        /// <summary>
        /// Raised once after each package file is written; the arguments carry no data, so
        /// subscribers that want a count must keep their own.
        /// </summary>
        public static event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        
        private readonly ICertificatePackageService _certificatePackageService;
        
        private readonly IReportService _reportService;

        private readonly ILogger _logger;

        private readonly IBSerializer _serializer;

        private readonly ICryptoService _cryptoService;

        private readonly IDataPackageSerialiser _dataPackageSerialiser;

        /// <summary>
        /// Gets the exam date, the answers found and whether any files will be deleted; returning
        /// false cancels the export in Prepare.
        /// </summary>
        private Func<DateTime, List<Answer>, bool, bool> _exportConfirmation;
        #endregion
        #region CTOR
        public ExportService(ICertificatePackageService certificatePackageService
            , ICryptoService cryptoService
            , IDataPackageSerialiser dataPackageSerialiser, IReportService reportService, ILogger logger, IBSerializer serializer)
        {
            _certificatePackageService = certificatePackageService;
            _reportService = reportService;
            _logger = logger;
            _serializer = serializer;
            _cryptoService = cryptoService;
            _dataPackageSerialiser = dataPackageSerialiser;
        }
        #endregion

        /// <summary>
        /// Groups the written packages by region, station, exam date string and subject, and
        /// renders one blank per group. For example, packages for auditoriums 0101 and 0102 of the
        /// same station, date and subject give a single blank that lists both package paths.
        /// </summary>
        private List<string> CreateBlanks(Dictionary<string, DataPackage> collection, DriveInfo drive)
        {
            var result = new List<string>();
            foreach (var blank in collection.GroupBy(x => new { x.Value.RegionCode, x.Value.StationCode, x.Value.ExamDate, x.Value.SubjectCode }, y => new { y.Value, y.Key }))
            {
                // The exam date is parsed with the same dd.MM.yyyy pattern CreatePackages uses to
                // format it, so the two must stay in step.
                var path = FileParser.GetBlankFileName(blank.Key.RegionCode, blank.Key.StationCode, DateTime.ParseExact(blank.Key.ExamDate, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture), blank.Key.SubjectCode, drive);
                var dirPath = Path.GetDirectoryName(path);
                if (!Directory.Exists(dirPath))
                    Directory.CreateDirectory(dirPath ?? throw new InvalidOperationException("Не удалось определить директорию из пути " + path));
                // Each tuple pairs a package file path with the package written to it.
                _reportService.GenerateKegeBlank(blank.Select(x => new Tuple<string, DataPackage>(x.Key, x.Value)), path);
                result.Add(path);
            }
            return result;
        }
        /// <summary>
        /// Prepare throws when there are no answers or the user declines, so those errors reach the
        /// caller directly. The deletions also happen on the caller's thread. The package work is
        /// started without waiting for it, and its errors are reported only through
        /// ExportCompleted.
        /// </summary>
        public void Export(ExamInfo exam, DriveInfo drive, Func<DateTime, List<Answer>, bool, bool> exportConfirmation)
        {
            _exportConfirmation = exportConfirmation;
            var exportData = Prepare(exam, drive);
            if (exportData == null)
            {
                return;
            }
            if (exportData.ForExport?.Any() != true)
            {
                throw new InvalidOperationException("Нет данных для экспорта.");
            }

            if (exportData.ForDelete?.Any() == true)
            {
                exportData.ForDelete.ForEach(i => File.Delete(i.FullFileName));
            }

            
            Task.Factory.StartNew(() =>
            {
                // exam is captured by the lambda, so PositionNumber is read on the background
                // thread when the task runs.
                CreatePackages(exportData.ForExport, drive, exam.AuditoriumInfo.PositionNumber); 
            });
        }


        /// <summary>
        /// Answers without a WorkstationExam are dropped, because the grouping in CreatePackages
        /// dereferences it. Throws InvalidOperationException when nothing is left and
        /// OperationCanceledException when the callback returns false. Otherwise it returns the
        /// answers and the existing package and blank files for deletion.
        /// </summary>
        private ExportData Prepare(ExamInfo exam, DriveInfo drive)
        {
            var answers = FileParser.GetSavedAnswers(drive, exam).Where(a => a.WorkstationExam != null).ToList();

            if (!answers.Any())
            {
                throw new InvalidOperationException("Нет данных для экспорта");
            }

            var filesForDelete = new List<ExportItem>();
            filesForDelete.AddRange(FileParser.GetKbnkFiles(drive, exam));
            filesForDelete.AddRange(FileParser.GetBlank(drive, exam));

            var confirm = _exportConfirmation(exam.ExamDateDate, answers, filesForDelete.Any());

            if (!confirm)
            {
                throw new System.OperationCanceledException("Операция отменена.");
            }

            return new ExportData
            {
                ForDelete = filesForDelete,
                ForExport = answers
            };
        }

        /// <summary>
        /// Keys the entries by file name without its directory, plus .xml. When two answers give
        /// the same key, only the first is kept. The metadata entry is added after its hashes are
        /// computed, so the manifest lists only the answer entries and not itself.
        /// </summary>
        private byte[] CreateTrbFile(IEnumerable<Answer> exams)
        {
            var files = new Dictionary<string, byte[]>();
            foreach (var answer in exams)
            {
                if (!files.ContainsKey(Path.GetFileName(answer.FileName) + ".xml"))
                {
                    files.Add(Path.GetFileName(answer.FileName) + ".xml", answer.WorkstationExam.Serialize());
                }
            }
            files.Add("metadata.xml", CreateMetadata(files));
            return _serializer.Serialize(files);
        }
        /// <summary>
        /// Builds an XML manifest of name and MD5 pairs for the given entries and encodes it as
        /// UTF-8 bytes.
        /// </summary>
        private byte[] CreateMetadata(IEnumerable<KeyValuePair<string, byte[]>> files)
        {
            AnswerPack answerPack = new AnswerPack();
            foreach (var file in files)
            {
                answerPack.Items.Add(new AnswerFile() {Name = file.Key, Md5 = file.Value.GetMd5Hash()});
            }
            return Encoding.UTF8.GetBytes(answerPack.SerializeToStr());
        }
        /// <summary>
        /// The outer grouping key includes the auditorium number, so each group becomes one package
        /// file. The inner grouping repeats that key, adding the WorkstationExam date and subject
        /// name, and normally yields one auditory package per file.
        /// </summary>
        private void CreatePackages(List<Answer> answers, DriveInfo drive, int positionNumber)
        {
            try
            {
                var files = new List<string>();
                Dictionary<string, DataPackage> forBlanks = new Dictionary<string, DataPackage>();
                foreach (var grAnswr in answers.GroupBy(p => new { p.ExamDate, p.WorkstationExam.SubjectCode, p.WorkstationExam.RegionCode, p.WorkstationExam.StationCode, p.WorkstationExam.AuditoriumNumber }, p => p).ToList())
                {

                    Subject subject = Subject.GetSubject(grAnswr.Key.SubjectCode);
                    DateTime date = grAnswr.Key.ExamDate;

                    var auditoryPackages =
                            grAnswr.GroupBy(i => new { i.WorkstationExam.AuditoriumNumber, i.WorkstationExam.StationCode, i.WorkstationExam.RegionCode, i.WorkstationExam.ExamDate, subject.SubjectCode, subject.SubjectName }, g => g)
                                .Select(g =>
                                {
                                    KeyExchangeMetadata metadata;
                                    try
                                    {
                                        // If the container metadata cannot be read, the package is
                                        // still built, but ParticipantCount is left null.
                                        metadata = AppConfigContainer.GetContainerMetadata();
                                    }
                                    catch
                                    {
                                        metadata = null;
                                    }
                                    // Matches the auditorium on code, subject and station; with no
                                    // match, ParticipantCount stays null.
                                    AuditoryPlanning auditoriumContent = metadata?.AuditoiesInfo
                                        .FirstOrDefault(a => a.AuditoryCode == g.Key.AuditoriumNumber && a.SubjectCode == g.Key.SubjectCode && a.StationCode == g.Key.StationCode);
                                    // WorksCount is the number of answers in the group, and Place
                                    // is padded to three digits, so place 7 becomes "007".
                                    return new KegeAuditoryPackage
                                    {
                                        AuditoryCode = g.Key.AuditoriumNumber,
                                        ParticipantCount = auditoriumContent?.ParticipantCount,
                                        WorksCount = g.Count(),
                                        AnswerPackages = g.Select(a => new AnswerPackage
                                        {
                                            FileName = a.FileName,
                                            AnswersCount = a.WorkstationExam.AnswersCount,
                                            EvvetiaNumber = a.WorkstationExam.Variant.ToString(),
                                            ComputerNumber = a.WorkstationExam.Place.ToString("000"),
                                            CheckSum = a.WorkstationExam.CheckSum,
                                            Size = a.Size

                                        }).ToList()
                                    };
                                }).OfType<AuditoryPackageBase>().ToList();

                    // ExamDate is stored as a dd.MM.yyyy string, which CreateBlanks parses back.
                    var dataPackage = new DataPackage
                    {
                        File = Evvetia.Common.Infrastructure.Enums.TypeFile.KEGE,
                        CreateDate = DateTime.Now,
                        SubjectName = subject.SubjectName,
                        SubjectCode = subject.SubjectCode,
                        ExamDate = String.Format("{0:dd.MM.yyyy}", date),
                        RegionCode = grAnswr.Key.RegionCode,
                        StationCode = grAnswr.Key.StationCode,
                        Auditorium = auditoryPackages
                    };

                    var worksCount = grAnswr.Count();

                    // The file name is built from region, station, date, subject, number of works,
                    // position number and auditorium.
                    var fileName = FileParser.GetPackageFileName(dataPackage.RegionCode, dataPackage.StationCode, date, subject, worksCount, positionNumber, drive, grAnswr.Key.AuditoriumNumber);
                    // A missing certificate package raises an exception, which the outer catch
                    // logs and reports through ExportCompleted.
                    CertPackage cert = _certificatePackageService.GetCertPackage(dataPackage.RegionCode);

                    if (cert == null)
                    {
                        throw new InvalidOperationException(string.Format("Не найден пакет сертификатов для региона {0}", dataPackage.RegionCode));
                    }
                    var tokenCert = _cryptoService.GetCertificate();
                    // Every certificate in the region package must use the same key algorithm as
                    // the token certificate. Otherwise the run stops here: packages from earlier
                    // groups stay on disk, and no blanks are produced.
                    var IncorrectAlgorithmKeyCerts = cert.Certificates.Select(x => new System.Security.Cryptography.X509Certificates.X509Certificate2(x.Data))
                            .Where(x => x.GetKeyAlgorithm() != tokenCert.GetKeyAlgorithm());
                    if (IncorrectAlgorithmKeyCerts.Any())
                    {
                        var ex = new CertificatePackageKeyAlgoritmException(IncorrectAlgorithmKeyCerts);
                        ExportCompleted?.Invoke(this, new ExportCompletedEventArgs { Message = ex.Message, HasError = true, Blanks = null });
                        return;
                    }
                    // Expiry is checked against local time, and any expired certificate ends the
                    // run in the same way as an algorithm mismatch.
                    var expiredCerts = cert.Certificates.Select(x => new System.Security.Cryptography.X509Certificates.X509Certificate2(x.Data))
                            .Where(x => x.NotAfter < DateTime.Now);
                    if (expiredCerts.Any())
                    {
                        var ex = new CertificateExpiredException(expiredCerts);
                        ExportCompleted?.Invoke(this, new ExportCompletedEventArgs { Message = ex.Message, HasError = true, Blanks = null });
                        return;
                    }

                    var certificates = cert?.Certificates.Select(c=> new System.Security.Cryptography.X509Certificates.X509Certificate2(c.Data)).ToList() ?? new List<System.Security.Cryptography.X509Certificates.X509Certificate2>();
                    var trb1File = CreateTrbFile(grAnswr);

                    // The bundle is encrypted for every certificate in the region package; a null
                    // result is thrown and then reported by the catch below.
                    var encriptedTrbFile = _cryptoService.EncryptMessage(trb1File, certificates);
                    if (encriptedTrbFile == null)
                    {
                        throw new Exception("Ошибка экспорта ответов");
                    }
                    // The package carries one item holding the encrypted bundle, marked as
                    // encrypted and not zipped.
                    dataPackage.DataPackageItem = new List<DataPackageItem>
                    {
                        new DataPackageItem
                        {
                            Data =  encriptedTrbFile,
                            SubjectCode = grAnswr.Key.SubjectCode,
                            FileName = @"пока не знаю что сюда писать",
                            IsZip = false,
                            WithEncryption = true
                        }
                    };



                    // The export folder is created before the write, since FileStream will not
                    // create directories.
                    FileParser.CreateExportFolderIfNotExists(drive);
                    using (var stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    {
                        _dataPackageSerialiser.Serialize(dataPackage, stream);

                    }

                    // Recorded so that blanks can be produced after every group has been written.
                    forBlanks.Add(fileName, dataPackage);


                    ProgressChanged?.Invoke(this, new ProgressChangedEventArgs());
                }

                // Blanks are created only after all groups succeed, so an early return or
                // exception leaves the run without blanks.
                files = CreateBlanks(forBlanks, drive);
                ExportCompleted?.Invoke(this, new ExportCompletedEventArgs() { Message = "Экспорт выполнен успешно!", Blanks = files.ToArray() });
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into a failed ExportCompleted, so nothing
                // escapes the background task.
                _logger.Error(ex, true);
                ExportCompleted?.Invoke(this, new ExportCompletedEventArgs() { Message = ex.Message, HasError = true, Blanks = null });
            }
        }

        /// <summary>
        /// Carries Prepare's result: the files to delete and the answers to export.
        /// </summary>
        private class ExportData
        {
            public List<ExportItem> ForDelete { get; set; }

            public List<Answer> ForExport { get; set; }
        }
    }
    /// <summary>
    /// With XmlElement on the list, the serialized form has no wrapper element, for example Root
    /// containing AnswerFile elements with Md5 and Name attributes.
    /// </summary>
    [XmlRoot("Root")]
    public class AnswerPack
    {
        /// <summary>
        /// The list is created here so CreateMetadata can add to it at once.
        /// </summary>
        public AnswerPack()
        {
            Items = new List<AnswerFile>();
        }

        [XmlElement("AnswerFile")]
        public List<AnswerFile> Items { get; set; }
    }
    /// <summary>
    /// One manifest entry: the entry name inside the bundle and the MD5 of its bytes.
    /// </summary>
    public class AnswerFile
    {
        [XmlAttribute("Md5")]
        public string Md5 { get; set; }
        [XmlAttribute("Name")]
        public string Name { get; set; }
    }
}
