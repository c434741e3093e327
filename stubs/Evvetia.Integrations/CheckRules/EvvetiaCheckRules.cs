// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): what the exam
// materials (KIM) are checked against when they are decrypted. Written from its callers.
using System;

namespace Evvetia.Integrations.CheckRules
{
    public class EvvetiaCheckRules
    {
        public DateTime ExamDate { get; set; }
        public int SubjectCode { get; set; }
        public int Region { get; set; }
        public int WaveCode { get; set; }

        public override string ToString()
        {
            return $"Дата экзамена: {ExamDate:dd.MM.yyyy}, код региона: {Region:00}, предмет: {SubjectCode:00}, этап: {WaveCode}";
        }
    }
}
