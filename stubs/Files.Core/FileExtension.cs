// Stand-in for the maker's Files.Core library (not served by any registry): reads a whole stream.
using System.IO;

namespace Files.Core
{
    public static class FileExtension
    {
        /// <summary>The bytes from the stream's position (or from its start) to its end.</summary>
        public static byte[] ReadFully(this Stream stream, bool fromStart = false)
        {
            if (fromStart)
                stream.Position = 0;
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
