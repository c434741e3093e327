// Stand-in for the maker's Evvetia.Common.Exceptions library (not served by any registry): raised
// when certificates of the region's package use another key algorithm than the token's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Evvetia.Common.Exceptions
{
    public class CertificatePackageKeyAlgoritmException : Exception
    {
        public CertificatePackageKeyAlgoritmException(IEnumerable<X509Certificate2> certificates)
            : base("Алгоритм ключа сертификатов из пакета сертификатов не совпадает с алгоритмом ключа сертификата токена: "
                   + string.Join("; ", certificates.Select(c => c.Subject)))
        {
        }
    }
}
