// Stand-in for the maker's Evvetia.Common.WMI library (not served by any registry): IWmiService
// without WMI. The optical drives are the folders listed in the appSetting "CdRomFolders"
// (separated by ';'); a listed folder that does not exist is a drive with no disc. The computer
// survey asks the runtime (the processor's name: Windows' registry or Linux's /proc/cpuinfo). A
// drive is a folder: there is no device to detach, so ejecting succeeds when the folder is there.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure.Entities;

namespace Evvetia.Common.WMI
{
    public class WmiService : IWmiService, IAutoRegystrySingle<IWmiService>
    {
        public const string CdRomFoldersSetting = "CdRomFolders";

        public Task<ComputerInfo> GetComputerInfo()
        {
            var memory = new Microsoft.VisualBasic.Devices.ComputerInfo();
            var processor = Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", null) as string;
            if (processor == null && File.Exists("/proc/cpuinfo"))
            {
                processor = File.ReadLines("/proc/cpuinfo").Where(l => l.StartsWith("model name"))
                    .Select(l => l.Substring(l.IndexOf(':') + 1).Trim()).FirstOrDefault();
            }
            var screen = Screen.PrimaryScreen.Bounds;
            return Task.FromResult(new ComputerInfo
            {
                Os = Environment.OSVersion.VersionString,
                Processor = processor,
                Cores = Environment.ProcessorCount,
                Memory = (long)(memory.TotalPhysicalMemory / (1024 * 1024)),
                PhysicalMemoryFree = (long)(memory.AvailablePhysicalMemory / (1024 * 1024)),
                ScreenWidth = screen.Width,
                ScreenHeight = screen.Height
            });
        }

        public IEnumerable<string> FindRealCdDrivesLetters()
        {
            var folders = ConfigurationManager.AppSettings[CdRomFoldersSetting] ?? string.Empty;
            return folders.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(f => Environment.ExpandEnvironmentVariables(f.Trim()))
                .ToList();
        }

        public bool EjectDevice(string drive)
        {
            return Directory.Exists(drive);
        }
    }
}
