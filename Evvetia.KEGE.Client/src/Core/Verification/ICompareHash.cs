using Evvetia.KEGE.Client.Core.Protokol;
using System;
using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Core.Verification
{
    /// <summary>
    /// Интерфейс для сравнения полных файлов с файлами, которые лежат на диске.
    /// 
    /// </summary>
    public interface ICompareHash
    {
        /// <summary>
        /// Методя вычитывает данные о хешах для ЭКЗАМЕНА из файла кеша
        /// Вычисляет хеш для файлов из AppData. Сравнивает и сохраняет в списке. 
        /// </summary>
        void Execute(IEnumerable<string> files);

        /// <summary>
        /// Сравнивает хеш-суммы сохраненные от предыдущих экзаменов с хеш-суммами файлов с AppData
        /// </summary>
        KeyValuePair<Tuple<string,string>,ProtokolState> Compare(string file);
    }
}
