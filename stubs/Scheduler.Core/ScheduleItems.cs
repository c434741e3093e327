// Stand-in for the Scheduler.Core library (not served by any registry): the entries of the schedule.
using System;
using Scheduler.Core.Enums;

namespace Scheduler.Core
{
    public class ScheduleRegion
    {
        public int RegionCode { get; set; }

        public string RegionName { get; set; }
    }

    public class ScheduleSubject
    {
        public int SubjectCode { get; set; }

        public string SubjectName { get; set; }

        public SubjectType SubjectType { get; set; }
    }

    public class ScheduleWave
    {
        public int WaveCode { get; set; }

        public string WaveName { get; set; }
    }

    public class ScheduleExam
    {
        public int WaveCode { get; set; }

        public int SubjectCode { get; set; }

        public DateTime? ExamDate { get; set; }

        public DateTime? AlternativeExamDate { get; set; }
    }
}
