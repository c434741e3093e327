// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): an access key file:
// the exam it is for and one key exchange per station and subject.
using System;
using System.Collections.Generic;

namespace Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities
{
    [Serializable]
    public class KeyExchangeMetadata
    {
        public DateTime ExamDate { get; set; }

        public int RegionCode { get; set; }

        public int StationCode { get; set; }

        public DateTime FileCreateDate { get; set; }

        public KeyExchange[] KeyExchanges { get; set; }

        public List<AuditoryPlanning> AuditoiesInfo { get; set; }
    }
}
