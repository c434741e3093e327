/*
 * Spreads the hash check of many exam folders over parallel tasks and collects the results.
 * ExecuteVerification first reports the folder count. It then runs either a single task over all
 * folders, when there are fewer folders than processors, or one task per processor, each walking a
 * stride of folders. Each task owns its own CompareHash, adds results under a lock and raises
 * OnProcess once per folder. OnComplete reports success or failure, and after that Result holds
 * the collected pairs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Services;
using Evvetia.KEGE.Client.Core.Protokol;

namespace Evvetia.KEGE.Client.Core.Verification
{
    public sealed class SchedulerVerification : ISchedulerVerification
    {
        private readonly string[] _foders;
        public event Action<bool> OnComplete = (a) => { };
        public event Action<int> OnProcess = (a) => { };
        public event Action<int> OnCommonCount = (a) => { };
        private readonly List<KeyValuePair<Tuple<string, string>, ProtokolState>> _results = new List<KeyValuePair<Tuple<string, string>, ProtokolState>>();
        readonly object _locked = new object();

        public SchedulerVerification(string[] folders)
        {
            _foders = folders;
        }

        /// <summary>
        /// The two branches differ in timing: the single-task path returns at once and signals from
        /// a continuation, while the multi-task path blocks until all tasks end.
        /// </summary>
        public void ExecuteVerification()
        {
            OnCommonCount(_foders.Length);

            if (Environment.ProcessorCount > _foders.Length)
            {
                // E.g. 8 processors and 3 folders: one task with step 1 checks folders 0, 1 and 2.
                ExecuteVerification(0, 1)
                    .ContinueWith(t =>
                {
                    // A faulted task logs each inner exception and reports false; this path shows
                    // no message box.
                    if (t.Status == TaskStatus.Faulted)
                    {
                        foreach (var exc in t.Exception.InnerExceptions)
                            AutofacBuilder.Get<ILogger>().Error(exc, true);
                        OnComplete(false);
                    }
                    else
                        OnComplete(true);
                });
                return;
            }

            // E.g. 4 processors and 10 folders: task 0 takes folders 0, 4, 8; task 1 takes 1, 5,
            // 9; task 2 takes 2, 6; task 3 takes 3, 7.
            int j = 0;
            var tasks = new Task[Environment.ProcessorCount];
            while (j < Environment.ProcessorCount)
            {
                // j++ passes the current j as the start index and only then increments it.
                tasks[j] = ExecuteVerification(j++, Environment.ProcessorCount);
            }

            try
            {
                Task.WaitAll(tasks);
                OnComplete(true);
            }
            catch (Exception e)
            {
                AutofacBuilder.Get<ILogger>().Error(e, true);
                // WaitAll wraps task failures, so the inner exception is inspected. A missing
                // directory or file, as when the drive is lost, also shows a warning box before
                // false is reported.
                if(e.InnerException is DirectoryNotFoundException  ||
                   e.InnerException.GetBaseException() is DirectoryNotFoundException ||
                   e.InnerException.GetBaseException() is FileNotFoundException)
                {
                    MessageBox.Show(
                    "В процессе проверки экспорта произошла ошибка. Связь с флеш накопителем была потеряна. Проверьте флешку и повторите формирование сопроводительного бланка.",
                    "Внимание",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                    
                }
                OnComplete(false);
            }
        }

        private Task ExecuteVerification(int index, int step)
        {
            return TaskPool.RunTask(() =>
            {
                // Each task has its own CompareHash and MD5 instance, so no hashing state is
                // shared between threads; the using block disposes both.
                using (CompareHash compare = new CompareHash(new Md5Verification()))
                {

                    for (var i = index; i < _foders.Length; i += step)
                    {
                        if (i >= _foders.Length)
                            continue;


                        // A folder is compared only when it holds a *.hash protocol, and the first
                        // one found is used. GetFiles returns full paths, so Path.Combine yields
                        // that same path.
                        if (Directory.GetFiles(_foders[i],"*.hash").Length >0)
                        {
                            var hash = Directory.GetFiles(_foders[i], "*.hash").First();

                            if (File.Exists(Path.Combine(_foders[i],hash)))
                            {
                                // All files are passed, and HashVerification keeps only the .audio
                                // and .xd ones.
                                compare.Execute(Directory.GetFiles(_foders[i]));
                                var result = compare.Compare(hash);

                                AddResult(result);
                            }
                        }
                        else if (Directory.GetFiles(_foders[i], "*.xd").Length > 0)
                        {
                            // A folder with .xd files but no protocol gets a None result labelled
                            // with the folder name.
                            AddResult(new KeyValuePair<Tuple<string, string>, ProtokolState>(
                                        new Tuple<string, string>(new DirectoryInfo(_foders[i]).Name,
                                            $"Невозможно произвести проверку целостности записанных файлов. Повторите, пожалуйста, экспорт с данной станции КЕГЭ."),
                                        ProtokolState.None));
                        }

                        // Counted for every folder, including folders with neither file kind,
                        // which add no result.
                        OnProcess(1);
                    }
                }
            });
        }

        private void AddResult(KeyValuePair<Tuple<string, string>, ProtokolState> value)
        {
            // Several tasks may add results at the same time, and List is not thread-safe.
            lock (_locked)
            {
                _results.Add(value);
            }
        }

        /// <summary>
        /// Exposes the live list, which is complete only after OnComplete(true).
        /// </summary>
        public IEnumerable<KeyValuePair<Tuple<string, string>, ProtokolState>> Result => _results;
    }
}
