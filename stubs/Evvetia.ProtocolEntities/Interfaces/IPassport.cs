// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): marks a
// station check passport.
namespace Evvetia.ProtocolEntities.Interfaces
{
    public interface IPassport
    {
    }
}
