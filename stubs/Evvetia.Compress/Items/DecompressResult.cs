// Stand-in for the maker's Evvetia.Compress library (not served by any registry): one unpacked
// file.
namespace Evvetia.Compress.Items
{
    public class DecompressResult
    {
        public byte[] File { get; set; }
    }
}
