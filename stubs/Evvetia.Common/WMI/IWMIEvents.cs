// Stand-in for the maker's Evvetia.Common.WMI library (not served by any registry): notice of drives
// being attached or detached. Written from its callers.
using System;

namespace Evvetia.Common.WMI
{
    public interface IWMIEvents
    {
        /// <summary>Raised with the drive's root path and true when it is attached, false when detached.</summary>
        event Action<string, bool> OnVolumeChange;
    }
}
