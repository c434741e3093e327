// Stand-in for the maker's Evvetia.Common library (not served by any registry): drive names.
namespace Evvetia.Common.Extensions
{
    public static class StringExtensions
    {
        /// <summary>The drive or folder without its trailing separator: "D:\" gives "D:".</summary>
        public static string ToDriveName(this string drive)
        {
            return drive?.TrimEnd('\\', '/');
        }
    }
}
