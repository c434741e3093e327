// Stand-in for the maker's Evvetia.Common library (not served by any registry): background work.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Evvetia.Common.Services
{
    public static class TaskPool
    {
        /// <summary>Runs the action on its own background thread, so it may run for ever.</summary>
        public static Task RunTask(Action action)
        {
            return Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        public static Task<T> RunTask<T>(Func<T> func)
        {
            return Task.Factory.StartNew(func, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>Queues the action to the thread pool.</summary>
        public static void WorkItem(Action action)
        {
            ThreadPool.QueueUserWorkItem(_ => action());
        }

        /// <summary>Runs the action on the thread pool once the delay (ms) has passed.</summary>
        public static Task DoneThread(int delay, Action action)
        {
            return Task.Delay(delay).ContinueWith(_ => action(), TaskScheduler.Default);
        }
    }
}
