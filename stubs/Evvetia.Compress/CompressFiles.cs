// Stand-in for the maker's Evvetia.Compress library (not served by any registry): unpacks a
// password-protected ZIP archive through DotNetZip. A wrong password gives BadPasswordException.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evvetia.Compress.Items;
using Ionic.Zip;

namespace Evvetia.Compress
{
    public static class CompressFiles
    {
        public static IEnumerable<DecompressResult> ZipDeCompress(DecompressArgument argument)
        {
            var result = new List<DecompressResult>();
            using (var zip = ZipFile.Read(argument.Source.FileName))
            {
                foreach (var entry in zip.Entries.Where(e => !e.IsDirectory))
                {
                    using (var content = new MemoryStream())
                    {
                        try
                        {
                            entry.ExtractWithPassword(content, argument.Password);
                        }
                        catch (Ionic.Zip.BadPasswordException e)
                        {
                            throw new Exceptions.BadPasswordException(e.Message, e);
                        }
                        result.Add(new DecompressResult { File = content.ToArray() });
                    }
                }
            }
            return result;
        }
    }
}
