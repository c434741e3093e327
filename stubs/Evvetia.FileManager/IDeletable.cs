// Stand-in for the maker's Evvetia.FileManager library (not served by any registry): a folder or
// file the station may clean up.
using System;

namespace Evvetia.FileManager
{
    public interface IDeletable
    {
        string ObjectType { get; }

        string Name { get; }

        string FullName { get; }

        DateTime Date { get; }

        long Size { get; }

        void Delete();
    }
}
