using Evvetia.KEGE.Client.Core.Verification;
using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Core.Protokol
{
    /// <summary>
    /// Checks files against earlier runs and keeps the results in a protocol that is saved to a
    /// file.
    /// </summary>
    public interface IProtocolVerification
    {
        /// <summary>
        /// Провести сравнение текущей реакции с прошлой.
        /// Сравнение происходит по времени
        /// </summary>
        /// <returns></returns>
        ProtokolState Compare();

        /// <summary>
        /// Поменять хеш
        /// </summary>
        /// <param name="key"></param>
        /// <param name="hash"></param>
        void ChangeHash(string key, string hash);

        /// <summary>
        /// Добавить значение. key - dateTime_station 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pair"></param>
        void AddValue(string key, KeyValuePair<string, string> pair);

        /// <summary>
        /// Выполнить сравнение хеша и сохранить карту верификации.
        /// </summary>
        /// <param name="verification"></param>
        void Execute(IVerification verification);

        /// <summary>
        /// Сохранить протокол в файл
        /// </summary>
        void Save();
    }
}
