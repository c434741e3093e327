/*
 * BeginCheckDisk starts a check of answers on disk, and progress and completion arrive through
 * events. Result pairs each answer tuple with a boolean outcome, and CheckFolder returns a list of
 * strings for a folder.
 */
using System;
using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Core.Loggers
{
    internal interface IExportRecords
    {
        IEnumerable<KeyValuePair<Tuple<Dto.Answer, string, string, string>, bool>> Result { get; }

        event EventHandler<CheckStateEventArgs> OnCheckCompleted;
        event EventHandler<KegeCheckDiskProgressEventArgs> OnProgressChanged;

        void BeginCheckDisk(List<Dto.Answer> answers);

        List<string> CheckFolder(string folderPath);
    }
}
