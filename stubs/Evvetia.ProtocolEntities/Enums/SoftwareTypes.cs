// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): kinds of
// registered software (the project names no member of it; None, the default, lets the
// software list file be read as XML).
namespace Evvetia.ProtocolEntities.Enums
{
    public enum SoftwareTypes
    {
        None = 0
    }
}
