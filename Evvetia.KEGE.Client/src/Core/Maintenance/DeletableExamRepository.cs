/*
 * Lists the visible subfolders of the exam record folder whose names parse as exam folders, and
 * keeps those due for deletion. Without delete settings, a folder qualifies only if its date falls
 * in an earlier calendar year. With settings, it qualifies if its date is before DeleteOlder and
 * is not in the ignore list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evvetia.Common.Extensions;
using Evvetia.FileManager;
using Evvetia.Kege.Datasource;

namespace Evvetia.KEGE.Client.Core.Maintenance
{
    public class DeletableExamRepository : DeletableObjectBase<DeleteFileSettings>
    {
        public override IEnumerable<IDeletable> Load()
        {
            var settings = LoadDeleteSettings();

            // ToList runs the directory scan once inside Load, including the size count done for
            // each parsed folder.
            return new DirectoryInfo(EnvironmentSpecialFolder.RecordPath)
                .GetDirectories().Where(f => !f.Attributes.HasFlag(FileAttributes.Hidden))
                .Select(d => d.ToExamFolderInfo()).SkipNull().Where(e =>
                settings == null ? e.Date.Year < System.DateTime.Now.Year :
                (settings.IgnoreList == null ||
                !settings.IgnoreList.Any() || !settings.IgnoreList.Contains(e.Date)) &&
                e.Date < settings.DeleteOlder)
                .ToList();
        }
    }
}
