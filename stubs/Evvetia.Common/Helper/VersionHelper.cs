// Stand-in for the maker's Evvetia.Common.Helper library (not served by any registry): the
// program's version as text, read from the assembly.
using System.Reflection;

namespace Evvetia.Common.Helper
{
    public static class VersionHelper
    {
        /// <summary>All four parts, e.g. "1.2.3.4".</summary>
        public static string ApplicationVersionFull(Assembly assembly)
        {
            return assembly.GetName().Version.ToString();
        }

        /// <summary>Major.minor.build followed by the suffix, e.g. "1.2.3" + suffix.</summary>
        public static string ApplicationVersion(Assembly assembly, string suffix)
        {
            var version = assembly.GetName().Version;
            return $"{version.Major}.{version.Minor}.{version.Build}{suffix}";
        }
    }
}
