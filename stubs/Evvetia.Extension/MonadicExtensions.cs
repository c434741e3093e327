// Stand-in for the maker's Evvetia.Extension library (not served by any registry): the null test
// of its monadic helpers.
namespace Evvetia.Extension
{
    public static class MonadicExtensions
    {
        public static bool Null<T>(this T value) where T : class
        {
            return value == null;
        }
    }
}
