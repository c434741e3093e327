// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): the planned
// participants of one room, carried in the access key's metadata.
using System;

namespace Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities
{
    [Serializable]
    public class AuditoryPlanning
    {
        public int AuditoryCode { get; set; }

        public int SubjectCode { get; set; }

        public int StationCode { get; set; }

        public int ParticipantCount { get; set; }
    }
}
