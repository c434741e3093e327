// Stand-in for the maker's Evvetia.Extension library (not served by any registry): reads a file
// embedded in an assembly by its file name.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Evvetia.Extension
{
    public static class EmbadedResuorces
    {
        /// <summary>The content of the embedded file named name (the end of its manifest name); null when there is none.</summary>
        public static byte[] Get(string name, Assembly assembly)
        {
            var resource = assembly.GetManifestResourceNames()
                .FirstOrDefault(r => r.Equals(name, StringComparison.OrdinalIgnoreCase)
                                     || r.EndsWith("." + name, StringComparison.OrdinalIgnoreCase));
            if (resource == null)
                return null;

            using (var stream = assembly.GetManifestResourceStream(resource))
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
