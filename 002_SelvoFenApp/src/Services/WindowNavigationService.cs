/*
 * Opens views for ReactiveUI routable view models through two host actions, one for modal dialogs
 * and one for ordinary windows. Initialize supplies both. Every open goes through
 * DispatcherService.RunOnUI, and the Async variants only start that call on the thread pool.
 */
using ReactiveUI;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Services
{
    public class WindowNavigationService : IDisposable
    {
        #region Singleton

        static readonly Lazy<WindowNavigationService> Instance = new Lazy<WindowNavigationService>(
            () => new WindowNavigationService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static WindowNavigationService Current { get { return Instance.Value; } }

        #endregion


        Action<IRoutableViewModel> show;
        Action<IRoutableViewModel> showDialog;

        /// <summary>
        /// The dialog action comes first and the plain show action second, the reverse of the field
        /// order above.
        /// </summary>
        public void Initialize(Action<IRoutableViewModel> _openShowDialog, Action<IRoutableViewModel> _openShow)
        {
            showDialog = _openShowDialog;
            show = _openShow;
        }



        public void ShowDialog(IRoutableViewModel viewmodel)
        {
            if (showDialog != null)
            {
                DispatcherService.Current.RunOnUI(() =>
                {
                    showDialog(viewmodel);
                });
            }
        }

        /// <summary>
        /// The task completes when RunOnUI returns on the pool thread; whether that waits for the
        /// dialog to close depends on the host's dispatcher delegate.
        /// </summary>
        public async Task ShowDialogAsync(IRoutableViewModel viewmodel)
        {
            await Task.Run(() => { this.ShowDialog(viewmodel); });
        }
        /// <summary>
        /// The method contains no await, so it runs synchronously and returns after RunOnUI does.
        /// </summary>
        public async void Show(IRoutableViewModel viewmodel)
        {
            if (show != null)
            {
                DispatcherService.Current.RunOnUI(() =>
                {
                    show(viewmodel);
                });
            }
        }

        /// <summary>
        /// This wraps Show in Task.Run, so the show action is requested from a pool thread instead
        /// of the caller's thread.
        /// </summary>
        public async Task ShowAsync(IRoutableViewModel viewmodel)
        {
            await Task.Run(() => { this.Show(viewmodel); });
        }

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }

}
