// Stand-in for the maker's Evvetia.Common library (not served by any registry): the data source
// interface the station's store implements.
using System;
using System.Collections.Generic;

namespace Evvetia.Common.Services
{
    public interface IDatasourceService
    {
        IList<T> GetAll<T>() where T : DatasourceEnity;

        IList<T> GetAll<T>(Predicate<T> match) where T : DatasourceEnity;

        T Get<T>(Predicate<T> match) where T : DatasourceEnity;

        T Get<T>() where T : DatasourceEnity;

        void Save<T>(T item) where T : DatasourceEnity;

        void SaveCollection<T>(IEnumerable<T> items) where T : DatasourceEnity;

        void SaveSingle<T>(T item) where T : DatasourceEnity;

        void Delete<T>(T item) where T : DatasourceEnity;

        void Remove<T>(Predicate<T> match) where T : DatasourceEnity;

        void Flush();

        void Backup(string path, Action<string> onComplete);
    }
}
