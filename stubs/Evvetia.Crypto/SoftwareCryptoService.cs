// Stand-in for the maker's Evvetia.Crypto library and the member's token (no registry serves them):
// a software crypto provider. The token's certificate is a self-signed RSA certificate made once
// per run, valid from yesterday for a year. Decrypt works as EvvetiaCipher tells and checks the
// result against the SHA-256 hash it was given, so material encrypted for one key does not open
// with another. EncryptMessage is CMS (EnvelopedCms) for the given certificates.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Evvetia.Common.AutofacImpl;
using Evvetia.Crypto.Interfaces;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Evvetia.Crypto
{
    /// <summary>
    /// Holds one container and one password per instance, while the certificate from GetCertificate
    /// is built lazily and shared by every instance. Decrypt uses the key imported under
    /// systemIdentity when one is given, otherwise the last SetPassword value. It returns null when
    /// that key is missing, when the cipher throws a CryptographicException, or when the
    /// plaintext's SHA-256 differs from originalHash. LoadContainer ignores the pin.
    /// </summary>
    public class SoftwareCryptoService : ICryptoService, IAutoRegystrySingle<ICryptoService>
    {
        private static readonly Lazy<X509Certificate2> TokenCertificate = new Lazy<X509Certificate2>(CreateTokenCertificate);

        private ICspProvider _container = new TokenContainer
        {
            Provider = "Software stand-in CSP",
            Container = "KEGE token",
            ProviderNumber = 1
        };

        private byte[] _password;

        public ICspProvider GetContainer => _container;

        public void LoadContainer(ICspProvider container, string pin)
        {
            _container = container;
        }

        public X509Certificate2 GetCertificate()
        {
            return TokenCertificate.Value;
        }

        public void SetPassword(string password)
        {
            _password = Encoding.GetEncoding(1251).GetBytes(password);
        }

        public void SetPassword(byte[] password)
        {
            _password = password;
        }

        public byte[] Decrypt(byte[] encrypted, byte[] originalHash, int? systemIdentity)
        {
            var key = systemIdentity.HasValue ? ImportedKeys.Get(systemIdentity.Value) : _password;
            if (key == null)
                return null;

            byte[] plain;
            try
            {
                plain = EvvetiaCipher.Decrypt(encrypted, key);
            }
            catch (CryptographicException)
            {
                return null;
            }

            using (var sha = SHA256.Create())
                return sha.ComputeHash(plain).SequenceEqual(originalHash) ? plain : null;
        }

        public byte[] EncryptMessage(byte[] message, List<X509Certificate2> certificates)
        {
            var envelope = new EnvelopedCms(new ContentInfo(message));
            envelope.Encrypt(new CmsRecipientCollection(SubjectIdentifierType.IssuerAndSerialNumber,
                new X509Certificate2Collection(certificates.ToArray())));
            return envelope.Encode();
        }

        private static X509Certificate2 CreateTokenCertificate()
        {
            var random = new SecureRandom();
            var keyGenerator = new RsaKeyPairGenerator();
            keyGenerator.Init(new KeyGenerationParameters(random, 2048));
            var keyPair = keyGenerator.GenerateKeyPair();

            var name = new X509Name("CN=Член ГЭК (токен-заглушка)");
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ProbablePrime(64, random));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(1));
            generator.SetPublicKey(keyPair.Public);
            var certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keyPair.Private, random));
            return new X509Certificate2(certificate.GetEncoded());
        }
    }
}
