/*
 * Copies regions, subjects, waves and exams from an IScheduleManager into the datasource. Exams
 * are joined to their subjects to drop filtered subject types, and they get running ids. When all
 * four stored tables are empty everything is saved. Otherwise each table gets only the items its
 * equality comparer does not find among the stored ones, and new exams get ids that continue from
 * the stored maximum. Stored items are never updated or removed.
 */
namespace Evvetia.Kege.Datasource
{
    using System.Linq;

    using Evvetia.Kege.Datasource.Data;
    using Evvetia.Kege.Datasource.Helpers;

    using Scheduler.Core;
    using Scheduler.Core.Enums;

    public class ScheduleLoaderService : IScheduleLoaderService
    {
        private readonly IVoiceDatasourceService _datasource;

        /// <summary>
        /// Bitwise union of the two flags, tested with &amp; in the exam query below.
        /// </summary>
        private const SubjectType FILTER = SubjectType.Olymp | SubjectType.Gve;

        public ScheduleLoaderService(IVoiceDatasourceService datasource)
        {
            _datasource = datasource;
        }

        public void LoadSchedule(IScheduleManager scheduleManager)
        {
            // These queries are lazy: the schedule manager is called and new objects are built
            // each time one is enumerated, here once in whichever branch runs below.
            var regions = scheduleManager.GetRegions().Select(
                x => new Region(x.RegionCode, x.RegionName));

            var subjects = scheduleManager.GetSubjects().Select(
                x => new Subject(x.SubjectCode, x.SubjectName));

            var waves = scheduleManager.GetWaves().Select(
                x => new Wave(x.WaveCode, x.WaveName));

            // Incremented inside the lazy Select, so ids are handed out only when exams is
            // enumerated; in the first branch the saved exams get 1, 2, 3 in schedule order, and
            // in the second these ids are replaced below.
            int id = 1;
            // Leaves out the exams of subjects that carry either flag. ExamDate.Value throws for an
            // exam with no date.
            var exams = scheduleManager.GetExams().Join(scheduleManager.GetSubjects(), e => e.SubjectCode, s => s.SubjectCode, (e, s) => new { e, s })
                .Where(e => (e.s.SubjectType & FILTER) == 0)
                .Select(e => new Exam(e.e.WaveCode, e.e.SubjectCode, id++, e.e.ExamDate.Value, e.e.AlternativeExamDate));

            // A null from GetAll, as on a closed container, makes OrderBy throw here.
            var regionsInfo = _datasource.GetAll<Region>().OrderBy(x => x.RegionCode).ToList();
            var subjectsInfo = _datasource.GetAll<Subject>().OrderBy(x => x.SubjectCode).ToList();
            var wavesInfo = _datasource.GetAll<Wave>().OrderBy(x => x.WaveCode).ToList();
            var examsInfo = _datasource.GetAll<Exam>().OrderBy(x => x.WaveCode).ThenBy(x => x.ExamDate)
                .ThenBy(x => x.SubjectCode).ToList();
            // Does a full load only when all four tables are empty; if any table has data, each
            // table is merged on its own.
            if (!regionsInfo.Any() && !subjectsInfo.Any() && !wavesInfo.Any() && !examsInfo.Any())
            {
                _datasource.SaveCollection(regions);
                _datasource.SaveCollection(subjects);
                _datasource.SaveCollection(waves);
                _datasource.SaveCollection(exams);
            }
            else
            {
                // Except also drops duplicates within the schedule itself, as judged by the
                // comparer.
                var newRegions = regions.Except(regionsInfo, new RegionEqualityComparer()).ToList();
                if (newRegions.Any())
                {
                    _datasource.SaveCollection(newRegions);
                }

                var newSubjects = subjects.Except(subjectsInfo, new SubjectEqualityComparer()).ToList();
                if (newSubjects.Any())
                {
                    _datasource.SaveCollection(newSubjects);
                }

                var newWaves = waves.Except(wavesInfo, new WaveEqualityComparer()).ToList();
                if (newWaves.Any())
                {
                    _datasource.SaveCollection(newWaves);
                }

                var newExams = exams.Except(examsInfo, new ExamScheduleEqualityComparer()).ToList();
                // An empty exam table, possible when another table is not empty, starts the ids at 1.
                int maxId = examsInfo.Any() ? examsInfo.Max(x => x.ExamGlobalId) : 0;
                // For example, with stored ids up to 12, two new exams get 13 and 14.
                newExams.ForEach(x => x.ExamGlobalId = ++maxId);
                if (newExams.Any())
                {
                    _datasource.SaveCollection(newExams);
                }
            }
        }
    }
}
