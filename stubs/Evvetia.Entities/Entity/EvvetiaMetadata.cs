// Stand-in for the maker's Evvetia.Entities library (not served by any registry): the result of
// reading a KIM file's header.
namespace Evvetia.Entities.Entity
{
    public class EvvetiaMetadata
    {
        public EvvetiaHeader EvvetiaHeader { get; set; }
    }
}
