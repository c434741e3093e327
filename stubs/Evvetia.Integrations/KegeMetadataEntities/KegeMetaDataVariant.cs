// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): a KIM variant read from its metadata
// (see DataService.KegeMetaDataService).
using System.Collections.Generic;

namespace Evvetia.Integrations.KegeMetadataEntities
{
    public class KegeMetaDataVariant
    {
        public IList<IMetadataQuestion> Questions { get; } = new List<IMetadataQuestion>();
        /// <summary>Minutes the exam lasts.</summary>
        public int Duration { get; set; }
        /// <summary>Minutes the exam lasts for candidates with special needs (OVZ).</summary>
        public int DurationOvz { get; set; }
    }
}
