// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): kinds of
// registered software (the project names no member of it).
namespace Evvetia.ProtocolEntities.Enums
{
    public enum SoftwareTypes
    {
    }
}
