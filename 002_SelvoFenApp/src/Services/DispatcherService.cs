/*
 * Sends work to the UI thread through four delegates that a host passes in once through
 * Initialize, and runs the work itself when the matching delegate is unset. FlyoutService,
 * PageTitleService, ReportingService, ShowSuccessService and WindowNavigationService all go
 * through RunOnUI or RunOnUIAsync on the shared Current instance. Until Initialize runs, their
 * work executes on the caller's thread or, for RunOnUIAsync(Action), on the thread pool.
 */
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public  class DispatcherService : IDisposable
    {
        #region Singleton

        private static readonly Lazy<DispatcherService> Instance = new Lazy<DispatcherService>(
            () => new DispatcherService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static DispatcherService Current { get { return Instance.Value; } }

        #endregion

        Action<Action> executeOnUIAction;
        Action<Action> beginInvokeOnUITaskAsync;

        Func<Action, Task> executeOnUIActionAsync;
        Func<Func<Task>, Task> executeOnUITaskAsync;

        /// <summary>
        /// Any delegate may be null, which leaves its method in fallback mode. A second call
        /// replaces all four, so passing null for one of them clears an earlier registration.
        /// </summary>
        public void Initialize(
            Action<Action> _executeOnUIAction, 
            Func<Action, Task> _executeOnUIActionAsync, 
            Func<Func<Task>, Task> _executeOnUITaskAsync, 
            Action<Action> _beginInvokeOnUITaskAsync)
        {

            executeOnUIAction = _executeOnUIAction;
            executeOnUIActionAsync = _executeOnUIActionAsync;
            executeOnUITaskAsync = _executeOnUITaskAsync;
            beginInvokeOnUITaskAsync = _beginInvokeOnUITaskAsync;
        }

        /// <summary>
        /// Unlike RunOnUI, this does not filter out a null action. Without a host delegate, the
        /// action runs synchronously on the calling thread before this returns.
        /// </summary>
        public void BeginInvokeOnUI(Action action)
        {
            if (this.beginInvokeOnUITaskAsync != null)
            {
                this.beginInvokeOnUITaskAsync(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Null actions are ignored. Whether the call waits for the action to finish depends on the
        /// host delegate; the fallback does wait.
        /// </summary>
        public void RunOnUI(Action action)
        {
            if (action != null)
            {
                if (executeOnUIAction != null)
                {
                    executeOnUIAction(action);

                }
                else
                {
                    action();
                }
            }
        }

        /// <summary>
        /// Without a host delegate, the action runs on a thread-pool thread through Task.Run, so in
        /// that mode it is not on the UI thread. The returned task still completes only after the
        /// action finishes.
        /// </summary>
        public async Task RunOnUIAsync(Action action)
        {
            if (action != null)
            {
                if (executeOnUIActionAsync != null)
                {
                    await executeOnUIActionAsync(action);
                }
                else
                {
                    await Task.Run(() => { action(); });
                }
            }
        }


        /// <summary>
        /// Without a host delegate, the task function is started on the caller's thread and awaited
        /// there.
        /// </summary>
        public async Task RunOnUIAsync(Func<Task> task)
        {
            if (task != null)
            {
                if (executeOnUITaskAsync != null)
                {
                    await executeOnUITaskAsync(task);
                }
                else
                {
                    await task();
                }
            }
        }

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }
}
