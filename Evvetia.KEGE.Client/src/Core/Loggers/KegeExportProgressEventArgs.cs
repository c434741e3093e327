using System;

using Evvetia.KEGE.Client.Core.Loggers;

namespace Evvetia.KEGE.Client.Core.Loggers
{
    /// <summary>Сообщает о прогрессе экспорта файлов на диск.</summary>
    public class KegeExportProgressEventArgs : EventArgs
    {
        /// <summary>Всего файлов к экспорту.</summary>
        public int TotalFiles { get; private set; }

        /// <summary>Всего файлов к экспорту [в байтах].</summary>
        public long TotalBytes { get; private set; }

        /// <summary>Текущее количество экспортированных файлов.</summary>
        public int CurrentFiles { get; private set; }

        /// <summary>Текущее количество экспортированных файлов [в байтах].</summary>
        public long CurrentBytes { get; private set; }

        /// <summary>
        /// Only the library can build this; values are passed through unchecked, so Current may
        /// exceed Total if a caller passes them that way.
        /// </summary>
        internal KegeExportProgressEventArgs(int totalFiles, long totalBytes, int currentFiles, long currentBytes)
        {
            TotalFiles = totalFiles;
            TotalBytes = totalBytes;

            // A progress fraction is CurrentBytes / TotalBytes, for example 512 of 2048 bytes is
            // 25%; a zero total needs guarding by the consumer.
            CurrentFiles = currentFiles;
            CurrentBytes = currentBytes;
        }
    }
}
