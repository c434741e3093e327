// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads the
// entries "evvetia" and "hash" of an encrypted KIM file (the format is told in EvvetiaCreator.cs).
using System.IO;
using Evvetia.Common.AutofacImpl;

namespace Evvetia.Creator.ReadWriteCryptoEvvetia
{
    public class CryptoEvvetiaCreator : ICryptoEvvetiaCreator, IAutoRegystrySingle<ICryptoEvvetiaCreator>
    {
        public CryptoEvvetia ReadCryptoEvvetia(byte[] evvetia)
        {
            var files = ZipContent.Read(evvetia);
            if (!files.TryGetValue("evvetia", out var encrypted) || !files.TryGetValue("hash", out var hash))
                throw new InvalidDataException("Файл не является зашифрованным КИМ.");
            return new CryptoEvvetia { EncryptedEvvetia = encrypted, OriginalHash = hash };
        }
    }
}
