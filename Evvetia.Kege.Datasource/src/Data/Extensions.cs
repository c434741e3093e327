using System;
using System.Globalization;

namespace Evvetia.Kege.Datasource.Data
{
    public static class Extensions
    {
        /// <summary>
        /// The exact formats are tried first, so dd.MM.yyyy text is always read day first. Only the
        /// last try depends on the current culture.
        /// </summary>
        public static DateTime ToDate(this string str)
        {
            // Null, empty or unparsable input all give DateTime.MinValue.
            if (string.IsNullOrEmpty(str)) return DateTime.MinValue;
            //запись сессии из блокнота хранит даты в формате yyyy.MM.dd
            if (DateTime.TryParseExact(str, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None,
                out var date)) return date;
            //запись сессии из HS хранит даты в формате dd.MM.yyyy
            if (DateTime.TryParseExact(str, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None,
                out date)) return date;
            //запись сессии инфоаптеки хранит даты в формате yyyy-MM-dd HH:mm:ss
            return DateTime.TryParse(str, out date) ? date : DateTime.MinValue;
        }
    }
}
