/*
 * Lists and names files kept under a drive root: .kbnk answer packages and answer-sheet PDFs in
 * the export folder, and encrypted saved answer files in per-exam subfolders of KEGE_exam. The
 * lookups scan one folder level and keep entries whose package header, file name or decrypted
 * content match optional region, station, subject and date filters. They return lightweight
 * Package, Blank or Answer records. The name builders produce paths in the same formats that the
 * blank lookup and saved-answer folder pattern parse. The export folder name and shared
 * serializers come from the service containers in static initializers, so the containers must be
 * set up before the class is first used.
 */
using Evvetia.Common;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.CommonConstants;
using Evvetia.Common.Infrastructure;
using Evvetia.Entities.Entity;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Entity;
using Evvetia.KEGE.Client.Dto;
using Package = Evvetia.KEGE.Client.Dto.Package;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Serializer.Serializer;
using Evvetia.Serializer.SimpleDecrypt;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Evvetia.KEGE.Client.Utils
{
    /// <summary>
    /// Locates and names exported answer packages, answer-sheet PDFs and saved answer files under
    /// the root of a drive.
    /// </summary>
    internal class FileParser
    {
        /// <summary>
        /// Relative to the drive root; holds one subfolder per exam, named as GetAnswerFolder
        /// builds it.
        /// </summary>
        public static string SavedAnswerFolder = "KEGE_exam";

        /// <summary>
        /// Resolved once, on first use of the class; package and blank lookups and the package and
        /// blank name builders all place files here.
        /// </summary>
        public static string ExportFolder = AutofacBuilder.Get<ICommonConstants>().ExportAnswersFolderName;

        /// <summary>
        /// Shared by every ReadMetadataFromPackage call, so package headers are read through one
        /// serialiser instance.
        /// </summary>
        public static Data.Transfer.Enities.IDataPackageSerialiser DataPackageSerialiser = AutofacBuilder.Get<Data.Transfer.Enities.IDataPackageSerialiser>();

        private static IBSerializer Serializer = CommonServiceLocator.ServiceLocator.Current.GetInstance<IBSerializer>();

        /// <summary>
        /// Anchored only at the end, so a folder whose name merely ends in the GetAnswerFolder
        /// format, with any prefix before it, still matches.
        /// </summary>
        private static string AnswerDirectory_Pattern = @"(?<region>\d{2})-(?<subject>\d{2})-(?<examDate>\d{8})-(?<ppe>\d{4})-(?<auditory>\d{4})$";

        private static string KBNK_Pattern = @"^KEGE_(?<region>\d{2})_(?<ppe>\d{4})_(?<examDate>\d{8})_AC(\d+)_RC(\d+)_(?<subject>\d{2}).*(?i).kbnk(?-i)$";

        /// <summary>
        /// Matches names built by GetBlankFileName, with the extension compared case-insensitively.
        /// </summary>
        private static string Blank_Pattern = @"^Blank_KEGE_(?<region>\d{2})_(?<ppe>\d{4})_(?<examDate>\d{8})(?i).pdf(?-i)$";

        public static List<Package> GetKbnkFiles(DriveInfo drive, ExamInfo exam)
        {
            // A null exam passes all filters as null, which lists every package; a non-null exam
            // with a null AuditoriumInfo or SubjectCode throws.
            return GetKbnkFiles(drive, exam?.ExamDateDate, exam?.AuditoriumInfo.RegionCode, exam?.AuditoriumInfo.StationCode, exam?.SubjectCode.SubjectCode);
        }

        /// <summary>
        /// Filters are checked against the header read from inside each package, not against its
        /// file name.
        /// </summary>
        private static List<Package> GetKbnkFiles(DriveInfo drive, DateTime? examDate = null, int? region = null, int? ppe = null, int? subject = null)
        {
            string text = Path.Combine(GetRoot(drive), ExportFolder);
            if (!Directory.Exists(text))
            {
                return new List<Package>();
            }

            // Only the top level of the export folder is searched.
            string[] files = Directory.GetFiles(text, "*.kbnk");
            List<Package> list = new List<Package>();
            string[] array = files;
            foreach (string ffn in array)
            {
                try
                {
                    Data.Transfer.Enities.DataPackage fileHeader = ReadMetadataFromPackage(ffn);
                    if (fileHeader == null)
                    {
                        // A package whose metadata reads as null is skipped without a placeholder
                        // entry.
                        continue;
                    }

                    // The header date must be exactly "dd.MM.yyyy", e.g. "05.06.2024"; any other
                    // form throws and lands in the catch below.
                    DateTime edt = DateTime.ParseExact(fileHeader.ExamDate, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                    // Each filter applies only when it has a value; a null filter accepts every
                    // package.
                    if (((!region.HasValue || !(region != fileHeader.RegionCode)) && (!ppe.HasValue || !(ppe != fileHeader.StationCode)) && (!subject.HasValue || !(subject != fileHeader.SubjectCode)) && (!examDate.HasValue || !(examDate.Value.Date != edt))))
                    {
                        // Codes come from the header and the date is the parsed header date at
                        // midnight; the date filter drops the time of examDate by comparing only
                        // its Date part.
                        list.Add(new Package
                        {
                            FullFileName = ffn,
                            FileName = Path.GetFileName(ffn),
                            Region = fileHeader.RegionCode,
                            Ppe = fileHeader.StationCode,
                            Subject = fileHeader.SubjectCode,
                            ExamDate = edt
                        });
                    }
                }
                catch
                {
                    // Any exception, whether reading the header or parsing its date, adds a
                    // placeholder with zero codes and DateTime.MinValue even when filters are set,
                    // so unreadable packages still show up.
                    list.Add(new Package
                    {
                        FullFileName = ffn,
                        FileName = Path.GetFileName(ffn),
                        Region = 0,
                        Ppe = 0,
                        Subject = 0,
                        ExamDate = DateTime.MinValue
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// A null exam lists every blank; no subject is passed because blank names carry none.
        /// </summary>
        public static List<Blank> GetBlank(DriveInfo drive, ExamInfo exam)
        {
            return GetBlank(drive, exam?.ExamDateDate, exam?.AuditoriumInfo.RegionCode, exam?.AuditoriumInfo.StationCode);
        }

        public static List<Blank> GetBlank(DriveInfo drive, DateTime? examDate = null, int? region = null, int? ppe = null)
        {
            string text = Path.Combine(GetRoot(drive), ExportFolder);
            if (!Directory.Exists(text))
            {
                return new List<Blank>();
            }

            // Blanks are identified from file names alone; the PDF contents are never opened.
            string[] files = Directory.GetFiles(text, "*.pdf");
            Regex regex = new Regex(Blank_Pattern);
            List<Blank> list = new List<Blank>();
            string[] array = files;
            foreach (string text2 in array)
            {
                try
                {
                    // Unlike the package date filter, examDate is compared whole here, so it
                    // matches only when its time of day is midnight.
                    Match match = regex.Match(Path.GetFileName(text2));
                    // Files that fail the name pattern or any set filter are skipped; filters that
                    // are null are ignored.
                    if ((!match.Success || (region.HasValue && !(region == Convert.ToInt32(match.Groups["region"].Value))) || (ppe.HasValue && !(ppe == Convert.ToInt32(match.Groups["ppe"].Value))) || (examDate.HasValue && !(examDate == DateTime.ParseExact(match.Groups["examDate"].Value, "yyyyMMdd", CultureInfo.InvariantCulture)))))
                    {
                        continue;
                    }
                    // Subject is always 0; a name whose eight date digits are not a real date
                    // makes ParseExact throw, and the empty catch skips that file.
                    list.Add(new Blank
                    {
                        ExamDate = DateTime.ParseExact(match.Groups["examDate"].Value, "yyyyMMdd", CultureInfo.InvariantCulture),
                        FullFileName = text2,
                        FileName = Path.GetFileName(text2),
                        Region = Convert.ToInt32(match.Groups["region"].Value),
                        Ppe = Convert.ToInt32(match.Groups["ppe"].Value),
                        Subject = 0
                    });
                }
                catch
                {
                }
            }
            return list;
        }

        /// <summary>
        /// ei and its AuditoriumInfo and SubjectCode must be non-null; the auditorium code is part
        /// of the folder name, unlike in the blank or package lookups.
        /// </summary>
        public static string GetAnswerFolder(ExamInfo ei, DriveInfo drive)
        {
            // Folder name matches AnswerDirectory_Pattern, e.g. region 5, subject 27, 2024-06-05,
            // station 12, auditorium 3 gives "05-27-20240605-0012-0003".
            return Path.Combine(GetRoot(drive), SavedAnswerFolder,
                string.Format("{0:00}-{1:00}-{2:yyyyMMdd}-{3:0000}-{4:0000}", ei.AuditoriumInfo.RegionCode, ei.SubjectCode.SubjectCode,
                    ei.ExamDateDate, ei.AuditoriumInfo.StationCode, ei.AuditoriumInfo.AuditoriumCode));
        }

        public static string GetAnswerFileName(EvvetiaInfo evvetiaInfo)
        {
            // Auditorium 3, position 7 and EVVETIA number "K1" give "0003_007_K1".
            return string.Format("{0:0000}_{1:000}_{2}", evvetiaInfo.ExamInfo.AuditoriumInfo.AuditoriumCode,
                evvetiaInfo.ExamInfo.AuditoriumInfo.PositionNumber, evvetiaInfo.EvvetiaNumber);
        }

        private static string GetRoot(DriveInfo drive)
        {
            return drive.RootDirectory.FullName;
        }

        public static string GetBlankFileName(ExamInfo exam, DriveInfo drive)
        {
            return GetBlankFileName(exam.AuditoriumInfo.RegionCode, exam.AuditoriumInfo.StationCode, exam.ExamDateDate, exam.SubjectCode.SubjectCode, drive);
        }

        public static string GetBlankFileName(int region, int ppe, DateTime examDate, int subjectCode, DriveInfo drive)
        {
            // The subject code and drive are accepted but only region, station and date form the
            // name, e.g. "Blank_KEGE_05_0012_20240605.pdf".
            return Path.Combine(GetRoot(drive), ExportFolder, string.Format("Blank_KEGE_{0:00}_{1:0000}_{2:yyyyMMdd}.pdf", region, ppe, examDate));
        }

        /// <summary>
        /// Region 5, station 12, subject 27 named "Informatics", auditorium 3, 25 answers and
        /// position 7 give KEGE_05_0012_&lt;exam date&gt;_27-INF_0003_RC25_007_&lt;now&gt;.kbnk;
        /// SubjectName needs at least three characters or Substring throws.
        /// </summary>
        public static string GetPackageFileName(int region, int ppe, DateTime examdDae, Subject subject, int answersCount, int positionNumber, DriveInfo drive, int auditoryCode)
        {
            // The name embeds the current time to the second, so two calls in the same second for
            // the same inputs give the same name.
            return Path.Combine(GetRoot(drive), ExportFolder,
                string.Format("KEGE_{0:00}_{1:0000}_{2:yyyyMMdd}_{3:00}-{4}_{5:0000}_RC{6:00}_{7:000}_{8:yyyyMMdd_HHmmss}.kbnk", new object[]
                {
                    region,
                    ppe,
                    examdDae,
                    subject.SubjectCode,
                    subject.SubjectName.Substring(0, 3).ToUpper(),
                    auditoryCode,
                    answersCount,
                    positionNumber,
                    DateTime.Now
                }));
        }

        /// <summary>
        /// exam must be non-null, since its fields are compared for every file that is read.
        /// </summary>
        public static List<Answer> GetSavedAnswers(DriveInfo drive, ExamInfo exam)
        {
            string text = Path.Combine(GetRoot(drive), SavedAnswerFolder);
            if (!Directory.Exists(text))
            {
                return new List<Answer>();
            }
            Regex regex = new Regex(AnswerDirectory_Pattern);
            List<Answer> result = new List<Answer>();
            string[] directories = Directory.GetDirectories(text);
            foreach (string path in directories)
            {
                // Only subfolders whose names end in the region-subject-date-station-auditorium
                // pattern are read.
                if (!regex.Match(Path.GetFileName(path)).Success)
                {
                    continue;
                }
                // Every file in a matching subfolder is tried, whatever its extension.
                string[] files = Directory.GetFiles(path);
                foreach (string fileName in files)
                {
                    try
                    {
                        long kBytes = 0L;
                        WorkstationExam payload;
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            // Length is the file's size on disk, independent of how far decryption
                            // read the stream.
                            payload = XSerializer.Deserialize<WorkstationExam>(fileStream.Decrypt());
                            // Size is in whole kilobytes, rounded down, so a 1023-byte file
                            // reports 0.
                            kBytes = fileStream.Length / 1024;
                        }
                        // Files for other exams are omitted; the auditorium code is not compared.
                        if (exam.AuditoriumInfo.RegionCode == payload.RegionCode &&
                            exam.AuditoriumInfo.StationCode == payload.StationCode &&
                            exam.SubjectCode.SubjectCode == payload.SubjectCode &&
                            exam.ExamDateDate == payload.ExamDate)
                        {
                            // Region is taken from exam, which equals payload.RegionCode because
                            // of the check above.
                            result.Add(
                                new Answer
                                {
                                    FullFileName = fileName,
                                    FileName = Path.GetFileName(fileName),
                                    Region = exam.AuditoriumInfo.RegionCode,
                                    Ppe = payload.StationCode,
                                    Subject = payload.SubjectCode,
                                    ExamDate = payload.ExamDate,
                                    WorkstationExam = payload,
                                    Size = kBytes
                                });
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logging is skipped when no logger is registered, so the method still
                        // works without one.
                        if (AutofacBuilder.IsRegistered<ILogger>())
                        {
                            AutofacBuilder.Get<ILogger>().Error("GetSavedAnswers - Ошибка при считывании файла ответов " + fileName + ".\n" + ex.Message, false);
                        }
                        // An unreadable file is still listed by name only, so it is not hidden
                        // from the user.
                        result.Add(
                            new Answer()
                            {
                                FullFileName = fileName,
                                FileName = Path.GetFileName(fileName)
                            });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders.
        /// </summary>
        public static void CreateExportFolderIfNotExists(DriveInfo drive)
        {
            string path = Path.Combine(GetRoot(drive), ExportFolder);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Opens the package read-only and disposes the stream once ReadDataPackageMetadata
        /// returns; failures propagate to the caller, which GetKbnkFiles turns into a placeholder
        /// entry.
        /// </summary>
        public static Data.Transfer.Enities.DataPackage ReadMetadataFromPackage(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return DataPackageSerialiser.ReadDataPackageMetadata(stream);
            }
        }
    }
}
