// Stand-in for the maker's Evvetia.Common.WMI library (not served by any registry): IWmiService
// without WMI. The optical drives are the folders listed in the appSetting "CdRomFolders"
// (separated by ';'); a listed folder that does not exist is a drive with no disc. The computer
// survey is an empty ComputerInfo, as there is no hardware to ask. A drive is a folder: there is
// no device to detach, so ejecting succeeds when the folder is there.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure.Entities;

namespace Evvetia.Common.WMI
{
    public class WmiService : IWmiService, IAutoRegystrySingle<IWmiService>
    {
        public const string CdRomFoldersSetting = "CdRomFolders";

        public Task<ComputerInfo> GetComputerInfo()
        {
            return Task.FromResult(new ComputerInfo());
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
