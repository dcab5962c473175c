/*
 * Shows a titled message through a display action that the host registers in Initialize. The
 * action is invoked through DispatcherService.RunOnUI. Both overloads do nothing until Initialize
 * has supplied a non-null action.
 */
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using System;

namespace SelvoFen.App.Services
{
    public class FlyoutService : IDisposable
    {
        #region Singleton

        static readonly Lazy<FlyoutService> Instance = new Lazy<FlyoutService>(
            () => new FlyoutService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static FlyoutService Current { get { return Instance.Value; } }

        #endregion

        Action<string, string> executeShowFlyoutAction;

        public void Initialize(Action<string, string> _executeShowFlyoutAction)
        {
            executeShowFlyoutAction = _executeShowFlyoutAction;

        }

        /// <summary>
        /// The two keys are translated inside the UI-thread action, so the strings are produced
        /// when the flyout is shown, not when this method is called.
        /// </summary>
        public void ShowFlyout(ResourceKeys title, ResourceKeys content)
        {
            if (this.executeShowFlyoutAction != null)
            {
                DispatcherService.Current.RunOnUI(() =>
                {
                    this.executeShowFlyoutAction(title.GetTranslation(), content.GetTranslation());

                });
            }
        }

        /// <summary>
        /// Strings are passed through unchanged; null or empty values reach the host action as they
        /// are.
        /// </summary>
        public void ShowFlyout(string title, string content)
        {
            if (this.executeShowFlyoutAction != null)
            {
                DispatcherService.Current.RunOnUI(() =>
                {
                    this.executeShowFlyoutAction(title, content);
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
