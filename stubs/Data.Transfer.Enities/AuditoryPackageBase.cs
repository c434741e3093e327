// Stand-in for the maker's Data.Transfer.Enities library (not served by any registry): one room's
// part of a data package.
using System;

namespace Data.Transfer.Enities
{
    [Serializable]
    public abstract class AuditoryPackageBase
    {
        public int AuditoryCode { get; set; }
    }
}
