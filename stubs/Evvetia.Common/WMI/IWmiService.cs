// Stand-in for the maker's Evvetia.Common.WMI library (not served by any registry): the station's
// hardware survey and drive ejection, as the project calls them.
using System.Collections.Generic;
using System.Threading.Tasks;
using Evvetia.Common.Infrastructure.Entities;

namespace Evvetia.Common.WMI
{
    public interface IWmiService
    {
        Task<ComputerInfo> GetComputerInfo();

        /// <summary>The roots of the optical drives; each is read as a folder.</summary>
        IEnumerable<string> FindRealCdDrivesLetters();

        /// <summary>Detaches the drive; true when done.</summary>
        bool EjectDevice(string drive);
    }
}
