// Stand-in for the drives of the maker's Evvetia.Common.WMI library (not served by any registry): a
// removable drive is a folder (setting RemovableDrives). Mono resolves new DriveInfo(folder) to the
// mount point that holds the folder; here the drive of a folder has that folder as its root, so the
// code that writes at drive.RootDirectory writes in the folder. On Windows a drive's root is the drive.
using System.IO;
using System.Reflection;

namespace Evvetia.Common.WMI
{
    public static class DriveFolder
    {
        /// <summary>The drive whose root is the folder given.</summary>
        public static DriveInfo Get(string root)
        {
            var drive = new DriveInfo(root);
            // Mono keeps the root in the field "path"; .NET has no such field and needs nothing.
            typeof(DriveInfo).GetField("path", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(drive, root);
            return drive;
        }
    }
}
