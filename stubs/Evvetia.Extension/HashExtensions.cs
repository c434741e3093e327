// Stand-in for the maker's Evvetia.Extension library (not served by any registry): the MD5 helpers
// the project calls. Lower-case hex of the MD5 digest.
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Evvetia.Extension
{
    public static class HashExtensions
    {
        public static string GetMd5Hash(this byte[] data)
        {
            using (var md5 = MD5.Create())
                return ToHex(md5.ComputeHash(data));
        }

        public static string GetMd5Hash(this Stream stream, long position = 0L)
        {
            stream.Position = position;
            using (var md5 = MD5.Create())
                return ToHex(md5.ComputeHash(stream));
        }

        private static string ToHex(byte[] hash)
        {
            var sb = new StringBuilder(hash.Length * 2);
            foreach (var b in hash)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
