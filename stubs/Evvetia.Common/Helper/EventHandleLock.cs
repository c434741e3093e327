// Stand-in for the maker's Evvetia.Common library (not served by any registry): a wait handle that
// lets one waiting thread through per Set (auto-reset).
using System;
using System.Threading;

namespace Evvetia.Common.Helper
{
    public class EventHandleLock
    {
        private readonly AutoResetEvent _event = new AutoResetEvent(false);

        public void Set()
        {
            _event.Set();
        }

        public bool WaitEvent()
        {
            return _event.WaitOne();
        }

        public bool WaitEvent(TimeSpan timeout)
        {
            return _event.WaitOne(timeout);
        }
    }
}
