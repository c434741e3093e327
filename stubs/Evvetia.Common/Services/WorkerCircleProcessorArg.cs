// Stand-in for the maker's Evvetia.Common.Services library (not served by any registry): what
// WorkerProcessor.RunCircleProcess repeats, every how many seconds, and whether the first run is
// at once.
using System;

namespace Evvetia.Common.Services
{
    public class WorkerCircleProcessorArg
    {
        public WorkerCircleProcessorArg(Action action, int intervalSeconds, bool runAtOnce)
        {
            Action = action;
            IntervalSeconds = intervalSeconds;
            RunAtOnce = runAtOnce;
        }

        public Action Action { get; }

        public int IntervalSeconds { get; }

        public bool RunAtOnce { get; }
    }
}
