// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): the member's
// certificate as named in an act. Written from its callers.
using System;

namespace Evvetia.ProtocolEntities.Items
{
    [Serializable]
    public class CertificateInfo
    {
        public string RegNumber { get; set; }
        public string SerialNumber { get; set; }
        public string Thumbprint { get; set; }
    }
}
