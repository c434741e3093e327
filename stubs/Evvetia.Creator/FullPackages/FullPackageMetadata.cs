// Stand-in for the maker's Evvetia.Creator library (not served by any registry): the exam a full
// (internet) package is made for.
using Evvetia.Entities.Packages;

namespace Evvetia.Creator.FullPackages
{
    public class FullPackageMetadata : PackageMetadata
    {
    }
}
