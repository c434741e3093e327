// Stand-in for the maker's Files.Core library (not served by any registry): the error a failed file
// save reports. Written from its callers, which only catch it; the stand-in FileManager lets the
// file system's own errors through instead.
using System;

namespace Files.Core
{
    public class SaveFileException : Exception
    {
    }
}
