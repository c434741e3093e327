// Stand-in for the maker's Files.Core library (not served by any registry): FileManager.SaveFile,
// the members the project calls. Written from its callers.
using System.IO;

namespace Files.Core
{
    public static class FileManager
    {
        /// <summary>Writes the bytes to the path, creating its folder and overwriting a file that is there.</summary>
        public static bool SaveFile(string path, byte[] data, bool overwrite, bool verify, bool createFolder = true)
        {
            var folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllBytes(path, data);
            return true;
        }

        /// <summary>Copies the file at source to path, creating its folder.</summary>
        public static bool SaveFile(string path, string source)
        {
            return SaveFile(path, File.ReadAllBytes(source), true, false);
        }
    }
}
