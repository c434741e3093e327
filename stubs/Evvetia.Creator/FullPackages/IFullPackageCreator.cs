// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads a full
// (internet) package.
using System.IO;

namespace Evvetia.Creator.FullPackages
{
    public interface IFullPackageCreator
    {
        /// <summary>The package's metadata; null when the stream is no package or fails the check.</summary>
        FullPackageMetadata ReadFullPackageMetadata(Stream stream, FullPackageMetadataValidator validator);
    }
}
