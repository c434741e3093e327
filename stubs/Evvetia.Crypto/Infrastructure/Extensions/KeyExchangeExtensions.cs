// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): imports the key of
// a key exchange into the crypto provider. The stand-in token keeps no secret of its own, so the
// imported key is KeyExchange.EncryptedKey as it stands.
using System.Security.Cryptography.X509Certificates;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Crypto.Interfaces.Entities;

namespace Evvetia.Crypto.Infrastructure.Extensions
{
    public static class KeyExchangeExtensions
    {
        public static CspKey ToCspKey(this KeyExchange keyExchange, X509Certificate2 certificate)
        {
            return new CspKey(ImportedKeys.Add(keyExchange.EncryptedKey));
        }
    }
}
