// Stand-in for the maker's Evvetia.Common.WMI library (not served by any registry): instead of WMI
// volume events it looks at the removable drives (see RemovableDriveList) every two seconds and reports
// the ones that came or went.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Evvetia.Common.WMI
{
    public class WmiEvents : IWMIEvents, IDisposable
    {
        private readonly Timer _timer;
        private List<string> _drives;

        public event Action<string, bool> OnVolumeChange = delegate { };

        public WmiEvents()
        {
            _drives = RemovableDriveList.Get();
            _timer = new Timer(_ => Poll(), null, 2000, 2000);
        }

        private void Poll()
        {
            lock (_timer)
            {
                var drives = RemovableDriveList.Get();
                var before = _drives;
                _drives = drives;
                foreach (var drive in drives.Except(before))
                    OnVolumeChange(drive, true);
                foreach (var drive in before.Except(drives))
                    OnVolumeChange(drive, false);
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
