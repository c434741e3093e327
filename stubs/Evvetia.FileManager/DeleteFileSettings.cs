// Stand-in for the maker's Evvetia.FileManager library (not served by any registry): which old
// objects the clean-up removes: those older than DeleteOlder, except the dates in IgnoreList.
using System;
using System.Collections.Generic;

namespace Evvetia.FileManager
{
    public class DeleteFileSettings
    {
        public List<DateTime> IgnoreList { get; set; }

        public DateTime DeleteOlder { get; set; }
    }
}
