/*
 * Shows a success notice through an action the host registers in Initialize, and invokes it
 * through DispatcherService.RunOnUI. Before Initialize, both overloads do nothing.
 */
using System;

namespace SelvoFen.App.Services
{
    public class ShowSuccessService : IDisposable
    {
        #region Singleton

        static readonly Lazy<ShowSuccessService> Instance = new Lazy<ShowSuccessService>(
            () => new ShowSuccessService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static ShowSuccessService Current { get { return Instance.Value; } }

        #endregion

        Action<string> executeShowSuccessAction;

        public void Initialize(Action<string> _executeShowSuccessAction)
        {
            executeShowSuccessAction = _executeShowSuccessAction;

        }

        /// <summary>
        /// The parameterless form passes an empty string, so the host action always receives a
        /// non-null text from this path.
        /// </summary>
        public void ShowSuccess()
        {
            ShowSuccess(string.Empty);
        }
        /// <summary>
        /// The check against the action happens on the calling thread; the host action then runs
        /// through the dispatcher.
        /// </summary>
        public void ShowSuccess(string successInformation)
        {
            if (this.executeShowSuccessAction != null)
            {
                DispatcherService.Current.RunOnUI(() =>
                {
                    this.executeShowSuccessAction(successInformation);

                });
            }
        }


        #region IDisposable

        public void Dispose()
        {
        }

        #endregion
    }
}
