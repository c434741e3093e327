// Stand-in for the maker's Evvetia.Creator library (not served by any registry): an encrypted KIM
// with the hash of its decrypted content.
namespace Evvetia.Creator.ReadWriteCryptoEvvetia
{
    public class CryptoEvvetia
    {
        public byte[] EncryptedEvvetia { get; set; }

        /// <summary>SHA-256 of the decrypted KIM.</summary>
        public byte[] OriginalHash { get; set; }
    }
}
