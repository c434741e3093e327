// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads the entries
// of a ZIP archive, the container of the stand-in's KIM and package formats.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Evvetia.Creator
{
    internal static class ZipContent
    {
        /// <summary>Entry name ('/'-separated) to content; folders are left out. Throws InvalidDataException for no ZIP.</summary>
        public static Dictionary<string, byte[]> Read(Stream stream)
        {
            var result = new Dictionary<string, byte[]>();
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Read, true))
            {
                foreach (var entry in archive.Entries)
                {
                    var name = entry.FullName.Replace('\\', '/');
                    if (name.EndsWith("/"))
                        continue;
                    using (var entryStream = entry.Open())
                    using (var buffer = new MemoryStream())
                    {
                        entryStream.CopyTo(buffer);
                        result[name] = buffer.ToArray();
                    }
                }
            }
            return result;
        }

        public static Dictionary<string, byte[]> Read(byte[] data)
        {
            using (var stream = new MemoryStream(data))
                return Read(stream);
        }
    }
}
