// Stand-in for the maker's Evvetia.Serializer library (not served by any registry): the encoding of
// the results files. Encrypt/Decrypt are a reversible encoding of the stand-in's own: the mark
// "EVS1", then each byte XOR (0xA5 + its index, modulo 256). DecryptAsUnicode is no decoder: the
// program's hidden settings stay hidden, and it gives an empty text.
using System.IO;
using System.Linq;
using System.Text;

namespace Evvetia.Serializer.SimpleDecrypt
{
    public static class SimpleDecryptExtensions
    {
        private static readonly byte[] Mark = Encoding.ASCII.GetBytes("EVS1");

        /// <summary>Encodes the stream from its current position to its end.</summary>
        public static byte[] Encrypt(this Stream stream)
        {
            var data = ReadToEnd(stream);
            return Mark.Concat(Transform(data)).ToArray();
        }

        /// <summary>Decodes the stream from its current position to its end.</summary>
        public static byte[] Decrypt(this Stream stream)
        {
            var data = ReadToEnd(stream);
            if (data.Length < Mark.Length || !data.Take(Mark.Length).SequenceEqual(Mark))
                throw new InvalidDataException("Файл не является файлом результатов.");
            return Transform(data.Skip(Mark.Length).ToArray());
        }

        public static string DecryptAsUnicode(this string value)
        {
            return string.Empty;
        }

        private static byte[] Transform(byte[] data)
        {
            var result = new byte[data.Length];
            for (var i = 0; i < data.Length; i++)
                result[i] = (byte)(data[i] ^ (byte)(0xA5 + i));
            return result;
        }

        private static byte[] ReadToEnd(Stream stream)
        {
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
