// Stand-in for the maker's Evvetia.Common.Infrastructure library (not served by any registry): the
// kind of file an exported data package holds.
namespace Evvetia.Common.Infrastructure.Enums
{
    public enum TypeFile
    {
        KEGE
    }
}
