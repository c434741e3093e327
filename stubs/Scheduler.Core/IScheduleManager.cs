// Stand-in for the Scheduler.Core library (not served by any registry): the exam schedule: regions,
// subjects, waves (stages) and exam dates.
using System.Collections.Generic;

namespace Scheduler.Core
{
    public interface IScheduleManager
    {
        IEnumerable<ScheduleRegion> GetRegions();

        IEnumerable<ScheduleSubject> GetSubjects();

        IEnumerable<ScheduleWave> GetWaves();

        IEnumerable<ScheduleExam> GetExams();
    }
}
