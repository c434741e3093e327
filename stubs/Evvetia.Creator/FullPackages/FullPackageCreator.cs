// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads the
// metadata of a package in the stand-in's format (told in PackageArchive.cs).
using System;
using System.IO;
using System.Xml;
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
            catch (Exception e) when (e is InvalidDataException || e is XmlException || e is FormatException || e is ArgumentNullException)
            {
                return null;
            }
        }
    }
}
