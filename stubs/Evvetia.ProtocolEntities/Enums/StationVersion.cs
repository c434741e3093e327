// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): the
// station's edition, common or for candidates with special needs (OVZ).
namespace Evvetia.ProtocolEntities.Enums
{
    public enum StationVersion
    {
        COMMON,
        Standart = COMMON,
        OVZ
    }
}
