using Evvetia.KEGE.Client.Core.Verification;
using Evvetia.Kege.Datasource.Data;
using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Core.Protokol
{
    /// <summary>
    /// The stored protocol file that holds verification maps for each key.
    /// </summary>
    public interface IFormatFile
    {
        string Exam { get; }

        /// <summary>
        /// Тут мы меняем только хеш
        /// </summary>
        /// <param name="key"></param>
        /// <param name="hash"></param>
        void ChangeHash(string key, string hash);

        /// <summary>
        /// Тут мы меняем только атрибуты в случае ошибки
        /// </summary>
        /// <param name="key"></param>
        /// <param name="attr"></param>
        /// <param name="success"></param>
        void AddAttributeValue(string key, string attr, string success);

        /// <summary>
        /// Save with arguments writes the maps under the given key for the exam. Save without
        /// arguments writes the current state.
        /// </summary>
        void Save(IEnumerable<MapVerification> maps, string key, ExamInfo exam);

        void Save();

        IEnumerable<MapVerification> Load();
    }
}
