// Stand-in for the maker's Evvetia.Creator library (not served by any registry): the exam a full
// (internet) package is made for, the MD5 of its metadata (which lists every file's MD5) and its
// number of KIM files.
using Evvetia.Entities.Packages;

namespace Evvetia.Creator.FullPackages
{
    public class FullPackageMetadata : PackageMetadata
    {
        public string Md5Hash { get; set; }

        public int PackageCount { get; set; }
    }
}
