// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): a file attached to a task.
namespace Evvetia.Integrations.KegeMetadataEntities
{
    public class KegeMetaDataAttachment : IMetadataAttachment
    {
        public int Number { get; set; }
        public string FileName { get; set; }
        public string Md5 { get; set; }
        public string File { get; set; }
    }
}
