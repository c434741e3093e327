// Stand-in for the maker's Evvetia.Common library (not served by any registry): where the station
// takes its exam materials from. Unknown (0) means not chosen. A USB flash drive is one source under
// two names, and so is the internet (network) package.
using System.ComponentModel;

namespace Evvetia.Common.StationLogic
{
    public enum SourceType
    {
        [Description("Не выбран")]
        Unknown = 0,
        [Description("CD-диск")]
        Cd = 1,
        [Description("Флеш-накопитель")]
        Flash = 2,
        [Description("Флеш-накопитель")]
        Usb = Flash,
        [Description("Интернет")]
        Internet = 3,
        [Description("Интернет")]
        Network = Internet
    }
}
