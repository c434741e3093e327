/*
 * Lists the visible subfolders of the test voice folder whose names parse as test voice folders,
 * and keeps those due for deletion. Without delete settings, a folder qualifies if it is dated in
 * an earlier year. With settings, it qualifies if it is dated before DeleteOlder and its date is
 * not in the ignore list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evvetia.Common.Extensions;
using Evvetia.FileManager;
using Evvetia.Kege.Datasource;

namespace Evvetia.KEGE.Client.Core.Maintenance
{
    public class DeletableTestVoiceRepository : DeletableObjectBase<DeleteFileSettings>
    {
        public override IEnumerable<IDeletable> Load()
        {
            var settings = LoadDeleteSettings();

            // A null or empty ignore list excludes nothing. Contains compares whole DateTime
            // values, and parsed dates carry midnight.
            return new DirectoryInfo(EnvironmentSpecialFolder.TestVoicePath)
                .GetDirectories().Where(f => !f.Attributes.HasFlag(FileAttributes.Hidden))
                .Select(d => d.ToTestVoiceFolderInfo()).SkipNull().Where(e =>
                settings == null ? e.Date.Year < System.DateTime.Now.Year :
                (settings.IgnoreList == null ||
                !settings.IgnoreList.Any() || !settings.IgnoreList.Contains(e.Date)) &&
                e.Date < settings.DeleteOlder)
                .ToList();
        }
    }
}
