/*
 * Runs the integrity check in the background over each exam subfolder of a source folder, and
 * relays progress and results through its own events. Execute builds a new SchedulerVerification
 * from GetFolders and forwards its OnProcess and OnCommonCount events. On completion it raises
 * OnComplete with the scheduler's Result, or OnFaildetComplete on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evvetia.Common.Services;
using Evvetia.KEGE.Client.Core.Protokol;

namespace Evvetia.KEGE.Client.Core.Verification
{
	public class CompareVerification : ICompareVerification
	{
		private readonly string _folder;

        /// <summary>
        /// Events start with empty handlers, so they can be raised when nothing has subscribed.
        /// </summary>
        public event Action<IEnumerable<KeyValuePair<Tuple<string, string>, ProtokolState>>> OnComplete = (a) => { };
        public event Action<int> OnProcess = (a) => { };
		public event Action<int> OnCommonCount = (a) => { };
		public event Action OnFaildetComplete = () => { };

		private ISchedulerVerification _scheduler;

        public CompareVerification(string sourceFolder)
		{
            _folder = sourceFolder;
		}

		public void Execute()
		{
            _scheduler = new SchedulerVerification(GetFolders());
            // The handler reads the _scheduler field when it fires, so a later Execute call that
            // replaces the field changes which Result is reported.
            _scheduler.OnComplete += (isSuccsess) =>
            {
                if (isSuccsess)
                    OnComplete(_scheduler.Result);
                else
                    OnFaildetComplete();
            };

            _scheduler.OnProcess += (count) => OnProcess(count);
            _scheduler.OnCommonCount += (i) => OnCommonCount(i);
            TaskPool.WorkItem(_scheduler.ExecuteVerification);
		}

		private string[] GetFolders()
		{
            // Lists the immediate subdirectories and skips those whose name starts with "journals"
            // or "decoded". E.g. "journals_1" is skipped and "exam_1" is kept.
            return System.IO.Directory.GetDirectories(_folder)
                .Where(f => (new System.IO.DirectoryInfo(f)).Name.StartsWith("journals") == false && (new System.IO.DirectoryInfo(f)).Name.StartsWith("decoded") == false)
                .ToArray();
		}
	}
}
