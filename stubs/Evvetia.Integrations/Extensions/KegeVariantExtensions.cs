// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): builds the variant of a KIM from its
// metadata, with fresh (empty) answers.
using System.IO;
using System.Xml;
using Evvetia.Integrations.DataService;
using Evvetia.Integrations.KegeMetadataEntities;

namespace Evvetia.Integrations.Extensions
{
    public static class KegeVariantExtensions
    {
        public static KegeMetaDataVariant PrepareKegeVariant(this IVoiceEvvetiaItem item)
        {
            var metadata = new XmlDocument();
            using (var stream = new MemoryStream(item.Metadata))
            {
                metadata.Load(stream);
            }
            return new KegeMetaDataService(metadata).Data;
        }
    }
}
