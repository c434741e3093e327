// Stand-in for the maker's Data.Transfer.Enities library (not served by any registry): a room's
// part of a KEGE data package: planned participants, works and the answer files.
using System;
using System.Collections.Generic;

namespace Data.Transfer.Enities
{
    [Serializable]
    public class KegeAuditoryPackage : AuditoryPackageBase
    {
        public int? ParticipantCount { get; set; }

        public int WorksCount { get; set; }

        public List<AnswerPackage> AnswerPackages { get; set; }
    }
}
