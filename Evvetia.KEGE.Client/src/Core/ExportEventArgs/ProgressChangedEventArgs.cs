using System;

namespace Evvetia.KEGE.Client.Core.ExportEventArgs
{
    /// <summary>
    /// Класс предоставляет данные для события ProgressChangeEventHandler.
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Текущий прогресс копирования файла.
        /// </summary>
        public int CurrentProgress { get; set; }

        /// <summary>
        /// Общий прогресс копирования папки.
        /// </summary>
        public int TotalProgress { get; set; }
    }
}
