// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): the crypto
// provider with its token, as the project calls it.
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Evvetia.Crypto.Interfaces
{
    public interface ICryptoService
    {
        /// <summary>The key container in use.</summary>
        ICspProvider GetContainer { get; }

        /// <summary>Makes the container current; null drops it.</summary>
        void LoadContainer(ICspProvider container, string pin);

        /// <summary>The token's certificate.</summary>
        X509Certificate2 GetCertificate();

        void SetPassword(string password);

        void SetPassword(byte[] password);

        /// <summary>
        /// Decrypts exam material with the key imported under systemIdentity, or with the password
        /// when it is null. Null when the key does not open it or the result does not match
        /// originalHash.
        /// </summary>
        byte[] Decrypt(byte[] encrypted, byte[] originalHash, int? systemIdentity);

        /// <summary>Encrypts the message for every one of the certificates.</summary>
        byte[] EncryptMessage(byte[] message, List<X509Certificate2> certificates);
    }
}
