// Stand-in for the maker's Evvetia.Extension library (not served by any registry): the short code
// of a package number. The stand-in's code is the number in base 36 (digits, then letters A-Z), so
// two characters hold 0 to 1295.
using System;

namespace Evvetia.Extension
{
    public static class CompressExtensions
    {
        private const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>The number a short code stands for; "0A" is 10, "10" is 36.</summary>
        public static int DeCompress(this string code)
        {
            var result = 0;
            foreach (var c in code.ToUpperInvariant())
            {
                var digit = Digits.IndexOf(c);
                if (digit < 0)
                    throw new FormatException($"'{code}' не является кодом номера пакета.");
                result = result * Digits.Length + digit;
            }
            return result;
        }
    }
}
