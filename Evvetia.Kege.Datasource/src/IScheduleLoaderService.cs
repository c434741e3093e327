using Scheduler.Core;

namespace Evvetia.Kege.Datasource
{
    /// <summary>
    /// Загрузчик расписания
    /// </summary>
    public interface IScheduleLoaderService
    {
        /// <summary>
        /// Загружает расписание по датам
        /// </summary>
        /// <param name="scheduleManager"></param>
        void LoadSchedule(IScheduleManager scheduleManager);
    }
}
