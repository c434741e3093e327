// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): one key exchange of
// an access key file, bound to a computer's hardware hash, a subject and an auditorium.
using System;

namespace Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities
{
    [Serializable]
    public class KeyExchange
    {
        public string ComputerUniqueHash { get; set; }

        public int SubjectCode { get; set; }

        public int AuditoryCode { get; set; }

        /// <summary>The KIM key, imported by ToCspKey.</summary>
        public byte[] EncryptedKey { get; set; }
    }
}
