// Stand-in for the maker's Evvetia.Common.Services library (not served by any registry): a
// background worker that repeats an action at a fixed interval until it is broken off.
using System;
using System.Threading;

namespace Evvetia.Common.Services
{
    public class WorkerProcessor
    {
        private readonly ManualResetEvent _stop = new ManualResetEvent(false);

        private Thread _thread;

        public bool InProgress => _thread != null && _thread.IsAlive;

        public void RunCircleProcess(WorkerCircleProcessorArg arg)
        {
            _stop.Reset();
            var interval = TimeSpan.FromSeconds(arg.IntervalSeconds);
            _thread = new Thread(() =>
            {
                if (!arg.RunAtOnce && _stop.WaitOne(interval))
                    return;
                do
                {
                    arg.Action();
                }
                while (!_stop.WaitOne(interval));
            }) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>Stops the repetition; a run in progress finishes first.</summary>
        public void BreakProcess()
        {
            _stop.Set();
        }
    }
}
