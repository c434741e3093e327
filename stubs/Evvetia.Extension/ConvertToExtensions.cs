// Stand-in for the maker's Evvetia.Extension library (not served by any registry): converts a text
// (a setting, an XML attribute) to a value. Dates are read as "dd.MM.yyyy" (with or without
// "HH:mm:ss"), as the program writes them; the rest as the current culture reads them.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Evvetia.Extension
{
    public static class ConvertToExtensions
    {
        private static readonly string[] DateFormats = { "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss" };

        public static T To<T>(this string value)
        {
            if (typeof(T) == typeof(DateTime)
                && DateTime.TryParseExact(value, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                return (T)(object)date;
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.CurrentCulture, value);
        }
    }
}
