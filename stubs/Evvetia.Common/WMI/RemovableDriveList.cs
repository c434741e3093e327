// Stand-in for the removable-drive lookup of the maker's Evvetia.Common library (not served by any
// registry): the drives the station offers for saving and reading data. A removable drive is a folder
// named in the appSettings key "RemovableDrives" (several separated by ';'); without that key the
// removable drives the system reports are used.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace Evvetia.Common.WMI
{
    public static class RemovableDriveList
    {
        /// <summary>Root paths of the removable drives present now.</summary>
        public static List<string> Get()
        {
            var setting = ConfigurationManager.AppSettings["RemovableDrives"];
            if (!string.IsNullOrEmpty(setting))
            {
                return setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => Environment.ExpandEnvironmentVariables(p.Trim()))
                    .Where(Directory.Exists)
                    .ToList();
            }

            return DriveInfo.GetDrives()
                .Where(d => d.DriveType == DriveType.Removable && d.IsReady)
                .Select(d => d.RootDirectory.FullName)
                .ToList();
        }
    }
}
