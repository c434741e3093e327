using System;
using System.Collections.Generic;

using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Dto;

namespace Evvetia.KEGE.Client.Core.Loggers
{
    /// <summary>Класс, реализующий методы и свойства объекта <c>KegeCheckDiskProgressEventArgs</c>.</summary>
    internal class KegeCheckDiskProgressEventArgs : EventArgs
    {
        /// <summary>Ответ участника.</summary>
        public Answer Answer { get; set; }

        /// <summary>Количество папок на диске КЕГЕ.</summary>
        public int TotalDirectories { get; private set; }

        /// <summary>Текущая папка.</summary>
        public int CurrentDirecotory { get; private set; }

        /// <summary>Список ошибок.</summary>
        public List<string> Errors { get; private set; }

        /// <summary>Содержит ли папка ошибки, то есть любой из файлов имеет логическую ошибку.</summary>
        public bool HasErrors 
        { 
            get; 
            set; 
        }

        /// <summary>Конструктор класса <c>KegeCheckDiskProgressEventArgs</c></summary>
        /// <param name="fileIndex">Номер текущей папки.</param>
        /// <param name="foldersCount">Количество папок на диске КЕГЕ.</param>
        /// <param name="answer">Ответ участника.</param>
        public KegeCheckDiskProgressEventArgs(int fileIndex, int foldersCount, Answer answer)
        {
            TotalDirectories = foldersCount;
            CurrentDirecotory = fileIndex;
            Answer = answer;

            // Both error fields start empty; CheckFile sets them together, so HasErrors is true
            // exactly when Errors is not empty.
            HasErrors = false;
            Errors = new List<string>();
        }
    }
    /// <summary>
    /// Error is never set by the code shown, so consumers here always see null.
    /// </summary>
    public class KegeCheckDiskFinishedEventArgs : EventArgs
    {
        public Exception Error
        {
            get; set;
        }
    }
}
