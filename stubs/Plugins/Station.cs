// Stand-in for the maker's Plugins library (not served by any registry): the kind of station a
// plug-in makes; the default is the common one.
namespace Plugins
{
    public enum Station
    {
        Common,
        Ovz
    }
}
