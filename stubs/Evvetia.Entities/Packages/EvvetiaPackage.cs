// Stand-in for the maker's Evvetia.Entities library (not served by any registry): the KIM files of
// a package.
using System.Collections.Generic;

namespace Evvetia.Entities.Packages
{
    public class EvvetiaPackage
    {
        public List<PackageEvvetia> PackageEvvetia { get; set; }
    }
}
