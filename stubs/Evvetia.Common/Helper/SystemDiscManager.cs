// Stand-in for the maker's Evvetia.Common.Helper library (not served by any registry): the free space
// on the system disc, as shown among the station's technical data.
using System;
using System.IO;

namespace Evvetia.Common.Helper
{
    public static class SystemDiscManager
    {
        /// <summary>
        /// Reads the disc the system runs from. The size is divided by the divider twice, so 1024 gives
        /// megabytes, with no unit: the caller adds it.
        /// </summary>
        public static SystemDiscInfo Calculate(long divider)
        {
            // Under Mono on Linux the system folder is empty, and Path.GetPathRoot refuses an empty path.
            var system = Environment.GetFolderPath(Environment.SpecialFolder.System);
            var drive = new DriveInfo(system.Length == 0 ? "/" : Path.GetPathRoot(system));
            return new SystemDiscInfo { FreeSpace = $"{drive.AvailableFreeSpace / divider / divider}" };
        }
    }

    public class SystemDiscInfo
    {
        public string FreeSpace { get; set; }
    }
}
