// Stand-in for the maker's Evvetia.Entities library (not served by any registry): one KIM file
// carried in a package.
namespace Evvetia.Entities.Packages
{
    public class PackageEvvetia
    {
        public string FileName { get; set; }

        public byte[] Evvetia { get; set; }
    }
}
