// Stand-in for the maker's Evvetia.Entities library (not served by any registry): the exam a
// package of KIM files is made for.
using System;

namespace Evvetia.Entities.Packages
{
    public class PackageMetadata
    {
        public int RegionCode { get; set; }

        public int SubjectCode { get; set; }

        public DateTime ExamDate { get; set; }
    }
}
