// Stand-in for the maker's Plugins library (not served by any registry): what a station plug-in
// changes in the program.
using System.Drawing;

namespace Plugins
{
    public interface IBehavior
    {
        Station GetStation();

        Color PageHeader { get; }
    }
}
