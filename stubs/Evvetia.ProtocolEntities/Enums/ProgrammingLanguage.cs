// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): the
// programming language of registered software; None for software that is not one.
namespace Evvetia.ProtocolEntities.Enums
{
    public enum ProgrammingLanguage
    {
        None = 0
    }
}
