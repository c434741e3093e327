// Stand-in for the maker's Evvetia.Common.Helper library (not served by any registry): the named
// mutex that keeps the station program to one running copy.
using System;
using System.Threading;

namespace Evvetia.Common.Helper
{
    public static class SingleInstance
    {
        private static Mutex _mutex;

        /// <summary>Takes the mutex; false when another copy of the program holds it.</summary>
        public static bool Start(string name)
        {
            _mutex = new Mutex(true, name, out var createdNew);
            if (!createdNew)
            {
                _mutex.Dispose();
                _mutex = null;
            }
            return createdNew;
        }

        /// <summary>Gives the mutex up, so a restarted copy can take it.</summary>
        public static void CloseMutex()
        {
            if (_mutex == null)
                return;
            try
            {
                _mutex.ReleaseMutex();
            }
            catch (ApplicationException)
            {
                // Called from a thread that does not own it: closing the handle still frees it.
            }
            _mutex.Dispose();
            _mutex = null;
        }
    }
}
