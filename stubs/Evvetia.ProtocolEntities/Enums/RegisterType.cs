// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): how a
// piece of software was registered (the project names no member of it; None, the default, lets the
// software list file be read as XML).
namespace Evvetia.ProtocolEntities.Enums
{
    public enum RegisterType
    {
        None = 0
    }
}
