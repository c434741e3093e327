// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): what the KIM materials are checked
// against when they are decrypted.
using System;

namespace Evvetia.Integrations.CheckRules
{
    public class EvvetiaCheckRules
    {
        public DateTime ExamDate { get; set; }
        public int SubjectCode { get; set; }
        public int Region { get; set; }
        public int WaveCode { get; set; }
    }
}
