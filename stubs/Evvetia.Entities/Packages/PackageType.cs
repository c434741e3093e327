// Stand-in for the maker's Evvetia.Entities library (not served by any registry): kinds of packages.
namespace Evvetia.Entities.Packages
{
    public enum PackageType
    {
        Answer,
        ExamVariant,
        CreateVariant
    }
}
