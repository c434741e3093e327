/*
 * Flat, serializable snapshot of an exam's identity and location for logs. ExamInfo.ToLogExam
 * fills it and puts -1 in the four location fields when there is no AuditoriumInfo.
 */
using System;

namespace Evvetia.Kege.Datasource.Data
{
    [Serializable]
    public class LogExamInfo
    {
        public int WaveCode { get; set; }
        public int SubjectCode { get; set; }
        public int ExamGlobalId { get; set; }
        public DateTime ExamDateDate { get; set; }
        public int RegionCode { get; set; }
        public int StationCode { get; set; }
        public int AuditoriumCode { get; set; }
        public int PositionNumber { get; set; }
    }
}
