// Stand-in for the maker's Evvetia.Crypto.UI library (not served by any registry): reading a
// certificate's subject. Written from its callers.
using System.Security.Cryptography.X509Certificates;

namespace Evvetia.Crypto.UI.Extensions
{
    public static class CertificateExtensions
    {
        /// <summary>
        /// The simple name of the certificate's subject: its common name (CN) when it has one; null
        /// when the subject names nothing.
        /// </summary>
        public static string CN(this X509Certificate certificate)
        {
            var certificate2 = certificate as X509Certificate2 ?? new X509Certificate2(certificate);
            var name = certificate2.GetNameInfo(X509NameType.SimpleName, false);
            return string.IsNullOrEmpty(name) ? null : name;
        }
    }
}
