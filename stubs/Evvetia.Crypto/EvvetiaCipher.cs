// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): the cipher of the
// software crypto provider. Exam material is AES-256-CBC with PKCS7 padding; the AES key is the
// SHA-256 of the key material and the IV the MD5 of it. The key material is the imported key's
// bytes, or the password's bytes in code page 1251.
using System.Security.Cryptography;

namespace Evvetia.Crypto
{
    internal static class EvvetiaCipher
    {
        public static byte[] Decrypt(byte[] encrypted, byte[] keyMaterial)
        {
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            using (var md5 = MD5.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = sha.ComputeHash(keyMaterial);
                aes.IV = md5.ComputeHash(keyMaterial);
                using (var decryptor = aes.CreateDecryptor())
                    return decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
            }
        }
    }
}
