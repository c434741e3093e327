// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads the
// metadata of a package in the stand-in's format (told in PackageArchive.cs).
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Evvetia.Common.AutofacImpl;
using Evvetia.Extension;

namespace Evvetia.Creator.FullPackages
{
    public class FullPackageCreator : IFullPackageCreator, IAutoRegystrySingle<IFullPackageCreator>
    {
        public FullPackageMetadata ReadFullPackageMetadata(Stream stream, FullPackageMetadataValidator validator)
        {
            try
            {
                var files = ZipContent.Read(stream);
                var metadata = PackageArchive.ReadMetadata<FullPackageMetadata>(files, validator.IgnoreHash);
                if (metadata != null)
                {
                    metadata.Md5Hash = files[PackageArchive.MetadataFile].GetMd5Hash();
                    metadata.PackageCount = PackageArchive.Content(files).Count();
                }
                return metadata;
            }
            catch (Exception e) when (e is InvalidDataException || e is XmlException || e is FormatException || e is ArgumentNullException)
            {
                return null;
            }
        }
    }
}
