// Stand-in for the maker's Evvetia.Common.Exceptions library (not served by any registry): raised
// when certificates of the region's package have expired.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Evvetia.Common.Exceptions
{
    public class CertificateExpiredException : Exception
    {
        public CertificateExpiredException(IEnumerable<X509Certificate2> certificates)
            : base("Истек срок действия сертификатов из пакета сертификатов: "
                   + string.Join("; ", certificates.Select(c => $"{c.Subject} (до {c.NotAfter:dd.MM.yyyy})")))
        {
        }
    }
}
