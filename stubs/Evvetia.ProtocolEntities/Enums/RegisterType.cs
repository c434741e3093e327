// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): how a
// piece of software was registered (the project names no member of it).
namespace Evvetia.ProtocolEntities.Enums
{
    public enum RegisterType
    {
    }
}
