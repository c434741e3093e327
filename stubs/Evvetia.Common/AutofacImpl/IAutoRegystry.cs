// Stand-in for the maker's Evvetia.Common.AutofacImpl library (not served by any registry): the marker
// a class carries to say it is registered in the container as T.
namespace Evvetia.Common.AutofacImpl
{
    public interface IAutoRegystry<T>
    {
    }
}
