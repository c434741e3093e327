// Stand-in for the maker's Evvetia.Creator library (not served by any registry): the kind of
// material whose header is read.
namespace Evvetia.Creator
{
    public enum EvvetiaValidationConst
    {
        Others
    }
}
