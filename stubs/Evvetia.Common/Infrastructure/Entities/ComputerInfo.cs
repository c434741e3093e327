// Stand-in for the maker's Evvetia.Common library (not served by any registry): what the station
// passport records about the computer (filled by the WMI service).
using System;

namespace Evvetia.Common.Infrastructure.Entities
{
    [Serializable]
    public class ComputerInfo
    {
        public string Os { get; set; }

        public string Processor { get; set; }

        public int Cores { get; set; }

        /// <summary>Total memory, MB.</summary>
        public long Memory { get; set; }

        /// <summary>Free physical memory, MB.</summary>
        public long PhysicalMemoryFree { get; set; }

        public int ScreenWidth { get; set; }

        public int ScreenHeight { get; set; }
    }
}
