// Stand-in for the maker's Evvetia.Common library (not served by any registry): sequence helpers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evvetia.Common.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on every item at once (eagerly, so callers may drop the result) and
        /// returns the items.
        /// </summary>
        public static IEnumerable<T> Do<T>(this IEnumerable<T> source, Action<T> action)
        {
            var items = source.ToList();
            foreach (var item in items)
                action(item);
            return items;
        }

        public static IEnumerable<T> SkipNull<T>(this IEnumerable<T> source) where T : class
        {
            return source.Where(x => x != null);
        }
    }
}
