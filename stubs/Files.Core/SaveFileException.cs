// Stand-in for the maker's Files.Core library (not served by any registry): the error a failed file
// save reports. Written from its callers.
using System;

namespace Files.Core
{
    public class SaveFileException : Exception
    {
        public SaveFileException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
