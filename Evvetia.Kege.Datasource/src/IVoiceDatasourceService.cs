using System;
using Evvetia.Common.Services;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;

namespace Evvetia.Kege.Datasource
{
    /// <summary>
    /// Adds journal writes to the general data source. SetInstance replaces the underlying source,
    /// and the owner must dispose the service.
    /// </summary>
    public interface IVoiceDatasourceService : IDatasourceService, IDisposable
    {
        /// <summary>
        /// Задает экземпляр интерфейс доступа к источнику данных
        /// </summary>
        void SetInstance(IDatasourceService instance);

        /// <summary>
        /// Сохраняет запись журнала в журнал
        /// </summary>
        void SaveJournal(LoggerLournal journal);

        /// <summary>
        /// Сохраняем данные о активных экзаменационных комплектах
        /// </summary>
        void SaveJournalActiveExam(ExamInfo info);

        /// <summary>
        /// Сохраняем данные о сданном экзамене
        /// </summary>
        void SaveJournalActiveEvvetiaNumber(string evvetiaNumber, string registrationNumber);
    }
}
