// Stand-in for the maker's Evvetia.Common.AutofacImpl library (not served by any registry): the
// marker by which AutofacBuilder.Build registers a class as T, a new instance per resolve.
namespace Evvetia.Common.AutofacImpl
{
    public interface IAutoRegystry<T>
    {
    }
}
