// Stand-in for the maker's Evvetia.Compress library (not served by any registry): what to unpack
// and with which password.
using Evvetia.Compress.Sources;

namespace Evvetia.Compress.Items
{
    public class DecompressArgument
    {
        public ZipFileSource Source { get; set; }

        public string Password { get; set; }
    }
}
