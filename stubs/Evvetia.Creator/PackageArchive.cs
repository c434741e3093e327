// Stand-in for the maker's Evvetia.Creator library (not served by any registry): the stand-in's
// package format, shared by full (internet), reserve and CD packages. A package is a ZIP archive:
//   metadata.xml  <Metadata RegionCode="77" SubjectCode="27" ExamDate="2024-06-19">
//                   <File Name="<exam guid>/<region, 2 digits>/<KIM file name>" Md5="<md5, hex>" />
//                 </Metadata>
//   <exam guid>/<region, 2 digits>/<KIM file name>   the encrypted KIM files (format in EvvetiaCreator.cs)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Evvetia.Entities.Packages;
using Evvetia.Extension;

namespace Evvetia.Creator
{
    internal static class PackageArchive
    {
        public const string MetadataFile = "metadata.xml";

        /// <summary>The metadata, or null when there is none or (unless ignoreHash) a file's MD5 is not the listed one.</summary>
        public static T ReadMetadata<T>(Dictionary<string, byte[]> files, bool ignoreHash) where T : PackageMetadata, new()
        {
            if (!files.TryGetValue(MetadataFile, out var xml))
                return null;

            var root = EvvetiaCreator.LoadXml(xml);
            if (!ignoreHash)
            {
                var listed = root.Elements("File").ToDictionary(f => (string)f.Attribute("Name"), f => (string)f.Attribute("Md5"));
                var content = Content(files).ToList();
                if (listed.Count != content.Count
                    || content.Any(f => !listed.TryGetValue(f.Key, out var md5) || !string.Equals(md5, f.Value.GetMd5Hash(), StringComparison.OrdinalIgnoreCase)))
                    return null;
            }

            return new T
            {
                RegionCode = (int)root.Attribute("RegionCode"),
                SubjectCode = (int)root.Attribute("SubjectCode"),
                ExamDate = EvvetiaCreator.ParseDate((string)root.Attribute("ExamDate"))
            };
        }

        /// <summary>Every file of the package but its metadata.</summary>
        public static IEnumerable<KeyValuePair<string, byte[]>> Content(Dictionary<string, byte[]> files)
        {
            return files.Where(f => f.Key != MetadataFile);
        }
    }
}
