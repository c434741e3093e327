// Stand-in for the maker's Evvetia.Compress library (not served by any registry): a ZIP archive
// on disk.
namespace Evvetia.Compress.Sources
{
    public class ZipFileSource
    {
        public ZipFileSource(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }
}
