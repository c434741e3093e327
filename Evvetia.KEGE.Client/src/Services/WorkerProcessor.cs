/*
 * Runs one action at a time on a BackgroundWorker. It raises OnStart before the action, OnComplete
 * when the action ends without cancellation, and OnCancel whenever BreakProcess is called.
 * BreakProcess aborts the thread that DoWork records, and DoWork turns that abort into a cancelled
 * result. Every handler receives the same args object, which carries the optional WaitingForm.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Evvetia.KEGE.Client.Wizard.Dialogs;

namespace Evvetia.KEGE.Client.Services
{
    public class WorkerProcessorArg
    {
        public WorkerProcessorArg(WaitingForm waiting)
        {
            WaitForm = waiting;
        }

        public WaitingForm WaitForm { get; private set; }
    }

    public class WorkerProcessor
    {
        #region Events

        public event Action OnStart = () => { };
        public event Action<WorkerProcessorArg> OnComplete = (a) => { };
        public event Action<WorkerProcessorArg> OnCancel = (a) => { };

        public event Action<string> OnMessage = (a) => { };

        #endregion

        private readonly WorkerProcessorArg args;
        #region ctor

        public WorkerProcessor()
        {
            args = new WorkerProcessorArg(null);
            InitializeBackgroundWorker();
        }

        public WorkerProcessor(WaitingForm waiting)
        {
            args = new WorkerProcessorArg(waiting);
            InitializeBackgroundWorker();
        }

        #endregion

        #region Fields
        private Thread _thread;

        private BackgroundWorker _worker;
        #endregion
        #region Properties

        /// <summary>
        /// True while the worker is running DoWork, including while its completion is still
        /// pending.
        /// </summary>
        public bool InProgress => _worker != null && _worker.IsBusy;

        #endregion
        #region Methods



        private void InitializeBackgroundWorker()
        {
            _worker = new BackgroundWorker();
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += DoWork;
            _worker.RunWorkerCompleted += ProcessCompleted;
        }

        /// <summary>
        /// A cancelled run raises nothing here, because BreakProcess already raised OnCancel. An
        /// action that throws is not cancelled, so OnComplete still fires.
        /// </summary>
        private void ProcessCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                OnComplete.Invoke(args);
            }
        }

        /// <summary>
        /// OnCancel is raised from the finally block even when no thread is running.
        /// </summary>
        public void BreakProcess()
        {
            try
            {
                if (_thread == null)
                    return;
                _thread.Abort();
                _thread = null;
            }
            finally
            {
                OnCancel.Invoke(args);
            }
        }
        #endregion

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // Records the pool thread that runs the action, so BreakProcess can abort it.
            _thread = Thread.CurrentThread;
            _thread.IsBackground = true;
            try
            {
                // An argument that is not an Action does nothing and completes normally.
                var action = e.Argument as Action;
                action?.Invoke();
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true;
                // ResetAbort stops the abort from being raised again at the end of the catch, so
                // the thread returns normally. Setting Cancel makes RunWorkerCompleted report the
                // run as cancelled.
                Thread.ResetAbort();
            }
            finally
            {
                _thread = null;
            }
        }

        #region Public Methods
        #region Process

        /// <summary>
        /// RunWorkerAsync throws if the worker is already busy. The step is wrapped in an Action
        /// with its argument, as DoWork runs only an Action.
        /// </summary>
        public void RunProcess<T>(Action<T> step, T state = default(T))
        {
            OnStart();
            _worker.RunWorkerAsync(new Action(() => step(state)));
        }

        /// <summary>
        /// Same as the generic overload, but the action is passed as it stands. A second call while
        /// busy makes RunWorkerAsync throw after OnStart has already been raised.
        /// </summary>
        public void RunProcess(Action step)
        {
            OnStart();
            _worker.RunWorkerAsync(step);
        }



        #endregion
        #endregion
    }
}
