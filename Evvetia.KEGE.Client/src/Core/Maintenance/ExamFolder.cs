/*
 * Turns directory names into deletable folder records. A regex pulls the date out of the name,
 * TryParseExact converts it, and GetSize sums the visible file lengths recursively. GetSize first
 * asks CanRead, which looks at the folder's access rules. ExamFolderInfo holds the name, path,
 * date and size, and its Delete removes the whole tree. ToTestVoiceFolderInfo builds
 * TestVoiceFolerInfo records the same way from a different name pattern.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Evvetia.FileManager;
using Evvetia.Kege.Datasource;

namespace Evvetia.KEGE.Client.Core.Maintenance
{
    public static class ExamFolderExtensions
    {
        /// <summary>
        /// Two accepted layouts share the same group names, and Groups["date"] returns whichever
        /// alternative matched. The first is region_school_auditorium_place_subject_date with a
        /// yyyy-MM-dd date. The second is region-subject-date-school-auditorium-place with an
        /// eight-digit date. The place group is one or two digits, a hyphen, and one uppercase
        /// Latin or Cyrillic letter.
        /// </summary>
        private static string ExamFolderPattern = @"(^(?<region>\d{2})_(?<scode>\d{4})_(?<acode>\d{4})_(?<place>\d{1,2}-[A-ZА-Я]{1})_(?<subject>\d{2})_(?<date>\d{4}-\d{2}-\d{2})$)|(^(?<region>\d{2})-(?<subject>\d{2})-(?<date>\d{8})-(?<scode>\d{4})-(?<acode>\d{4})-(?<place>\d{1,2}-[A-ZА-Я]{1})$)";
        /// <summary>
        /// A value is accepted if any one of these formats matches exactly. The fixed en-US culture
        /// makes parsing independent of the machine's regional settings.
        /// </summary>
        private static readonly string[] DateTimeFormats = new[] { "yyyyMMdd", "yyyy-MM-dd", "dd.MM.yyyy" };

        /// <summary>
        /// The date group starts with two digits, so of the three formats only dd.MM.yyyy can parse
        /// it.
        /// </summary>
        private static string TestVoiceFolderPattern = @"^(?<date>\d{2}.\d{2}.\d{4})-(?<scode>\d{2})-(?<wave>\d{1,2})$";

        public static ExamFolderInfo ToExamFolderInfo(this DirectoryInfo directoryInfo)
        {
            var regex = new Regex(ExamFolderPattern);

            var match = regex.Match(directoryInfo.Name);
            // Names that do not match yield null, and the repositories drop these with SkipNull.
            if (!match.Success) return null;

            // A name can fit the regex but hold an impossible date, such as month 13; that folder
            // is also rejected with null.
            if (!System.DateTime.TryParseExact(match.Groups["date"].Value, DateTimeFormats,
                new CultureInfo("en-US"),
                DateTimeStyles.None, out System.DateTime date))
                return null;

            // The size is computed here for every parsed folder, before the repositories apply
            // their date filter.
            return new ExamFolderInfo
            {
                Name = directoryInfo.Name,
                FullName = directoryInfo.FullName,
                Date = date,
                Size = GetSize(directoryInfo)
            };
        }

        public static TestVoiceFolerInfo ToTestVoiceFolderInfo(this DirectoryInfo directoryInfo)
        {
            var regex = new Regex(TestVoiceFolderPattern);

            var match = regex.Match(directoryInfo.Name);
            if (!match.Success) return null;

            if (!System.DateTime.TryParseExact(match.Groups["date"].Value, DateTimeFormats,
                new CultureInfo("en-US"),
                DateTimeStyles.None, out System.DateTime date))
                return null;

            return new TestVoiceFolerInfo
            {
                Name = directoryInfo.Name,
                FullName = directoryInfo.FullName,
                Date = date,
                Size = GetSize(directoryInfo)
            };
        }

        /// <summary>
        /// Returns 0 for a hidden or unreadable directory. Otherwise it adds the lengths of visible
        /// files, then recurses into visible subfolders, so hidden content at any depth is not
        /// counted.
        /// </summary>
        public static long GetSize(this DirectoryInfo directoryInfo)
        {
            var result = 0L;
            if (directoryInfo.Attributes.HasFlag(FileAttributes.Hidden))
                return result;

            if (!directoryInfo.CanRead())
                return result;

            Parallel.ForEach(directoryInfo.GetFiles().Where(f => !f.Attributes.HasFlag(FileAttributes.Hidden)), file =>
            {
                // Iterations run concurrently on the shared local, so Interlocked.Add keeps
                // additions from being lost.
                Interlocked.Add(ref result, file.Length);
            });

            Parallel.ForEach(directoryInfo.GetDirectories().Where(d => !d.Attributes.HasFlag(FileAttributes.Hidden)), subFolder =>
            {
                Interlocked.Add(ref result, GetSize(subFolder));
            });

            return result;
        }

        /// <summary>
        /// Reads both explicit and inherited rules for every identity in the list, not only the
        /// current user. The result is true when some rule allows read and no rule denies it.
        /// </summary>
        public static bool CanRead(this DirectoryInfo directoryInfo)
        {
            var readAllow = false;
            var readDeny = false;
            var accessControlList = Directory.GetAccessControl(directoryInfo.FullName);

            if (accessControlList == null)
                return false;

            // получаем правила управления доступом
            var accessRules = accessControlList.GetAccessRules(true, true, typeof(SecurityIdentifier));

            foreach (FileSystemAccessRule acl in accessRules)
            {
                // проверяем права на чтение
                if (((int)FileSystemRights.Read & (int)acl.FileSystemRights) == (int)FileSystemRights.Read)
                {
                    // Если тип доступа - Разрешить
                    if (acl.AccessControlType == AccessControlType.Allow)
                        readAllow = true;
                    // Если тип доступа - Отказать
                    else if (acl.AccessControlType == AccessControlType.Deny)
                        readDeny = true;
                }
            }

            // For example, one Allow-read rule together with one Deny-read rule gives false.
            return readAllow && !readDeny;
        }
    }

    /// <summary>
    /// Папка с аудиозаписями КЕГЭ
    /// </summary>
    public class ExamFolderInfo : IDeletable
    {
        /// <summary>
        /// Тип объекта
        /// </summary>
        public string ObjectType => "SavedAnswerFolder";

        /// <summary>
        /// Имя папки
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///  Полный путь до папки
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Дата из имени папки
        /// </summary>
        public System.DateTime Date { get; set; }

        /// <summary>
        /// Размер папки
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// Удалить
        /// </summary>
        public void Delete()
        {
            var dir = new DirectoryInfo(FullName);
            // The recursive delete removes all contents. It throws if the folder is already gone
            // or a file inside is locked.
            dir.Delete(true);
        }
    }
}
