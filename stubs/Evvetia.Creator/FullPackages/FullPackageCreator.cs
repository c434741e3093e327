// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads the
// metadata of a package in the stand-in's format (told in PackageArchive.cs).
using System.IO;
using Evvetia.Common.AutofacImpl;

namespace Evvetia.Creator.FullPackages
{
    public class FullPackageCreator : IFullPackageCreator, IAutoRegystrySingle<IFullPackageCreator>
    {
        public FullPackageMetadata ReadFullPackageMetadata(Stream stream, FullPackageMetadataValidator validator)
        {
            try
            {
                return PackageArchive.ReadMetadata<FullPackageMetadata>(ZipContent.Read(stream), validator.IgnoreHash);
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }
    }
}
