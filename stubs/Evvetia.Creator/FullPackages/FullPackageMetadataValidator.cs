// Stand-in for the maker's Evvetia.Creator library (not served by any registry): how a full
// package's metadata is checked when it is read.
namespace Evvetia.Creator.FullPackages
{
    public class FullPackageMetadataValidator
    {
        /// <summary>Read the metadata without checking the files against their listed MD5.</summary>
        public bool IgnoreHash { get; set; }
    }
}
