// Stand-in for the maker's Evvetia.Extension library (not served by any registry): the text of an
// enum value's [Description]; for a combination of flags, the texts joined by the separator.
using System;
using System.ComponentModel;
using System.Linq;

namespace Evvetia.Extension
{
    public static class DescriptionExtensions
    {
        public static string GetDescription(this Enum value, string separator = ", ")
        {
            var type = value.GetType();
            if (Enum.IsDefined(type, value) || !type.IsDefined(typeof(FlagsAttribute), false))
                return Describe(type, value.ToString());

            return string.Join(separator, Enum.GetValues(type).Cast<Enum>()
                .Where(flag => Convert.ToInt64(flag) != 0 && value.HasFlag(flag))
                .Select(flag => Describe(type, flag.ToString())));
        }

        private static string Describe(Type type, string name)
        {
            var field = type.GetField(name);
            var attribute = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            return attribute?.Description ?? name;
        }
    }
}
