// Stand-in for the maker's Evvetia.Compress library (not served by any registry): the archive's
// password is wrong.
using System;

namespace Evvetia.Compress.Exceptions
{
    public class BadPasswordException : Exception
    {
        public BadPasswordException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
