// Stand-in for the maker's Evvetia.Entities library (not served by any registry): what a file of
// exam material (KIM) says about itself without being decrypted.
using System;

namespace Evvetia.Entities.Entity
{
    public class EvvetiaHeader
    {
        /// <summary>The file the header was read from.</summary>
        public string FileName { get; set; }

        public int Region { get; set; }

        public int SubjectCode { get; set; }

        public DateTime ExamDate { get; set; }
    }
}
