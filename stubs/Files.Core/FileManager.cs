// Stand-in for the maker's Files.Core library (not served by any registry): FileManager.SaveFile,
// the members the project calls. Written from its callers.
using System.IO;
using Evvetia.Extension;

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

        /// <summary>Copies the file at source to path, creating its folder; gives the MD5 of what was written.</summary>
        public static SavedFile SaveFile(string path, string source)
        {
            var data = File.ReadAllBytes(source);
            SaveFile(path, data, true, false);
            return new SavedFile { Md5Hash = data.GetMd5Hash() };
        }
    }

    public class SavedFile
    {
        public string Md5Hash { get; set; }
    }
}
