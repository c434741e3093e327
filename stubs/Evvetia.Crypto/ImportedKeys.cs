// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): the keys imported
// into the software crypto provider during this run, by handle.
using System.Collections.Generic;

namespace Evvetia.Crypto
{
    internal static class ImportedKeys
    {
        private static readonly List<byte[]> Keys = new List<byte[]>();

        public static int Add(byte[] key)
        {
            lock (Keys)
            {
                Keys.Add(key);
                return Keys.Count;
            }
        }

        public static byte[] Get(int handle)
        {
            lock (Keys)
                return handle > 0 && handle <= Keys.Count ? Keys[handle - 1] : null;
        }
    }
}
