/*
 * Changes the window title through an action the host registers in Initialize, and always invokes
 * that action through DispatcherService.RunOnUI. Before Initialize, ChangePageTitle does nothing.
 */
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using System;

namespace SelvoFen.App.Services
{
    public class PageTitleService : IDisposable
    {
        #region Singleton

        static readonly Lazy<PageTitleService> Instance = new Lazy<PageTitleService>(
            () => new PageTitleService(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static PageTitleService Current { get { return Instance.Value; } }

        #endregion

        Action<string> executeChangePageTitleAction;

        public void Initialize(Action<string> _executeChangePageTitleAction)
        {
            executeChangePageTitleAction = _executeChangePageTitleAction;

        }

        /// <summary>
        /// The title string is passed on unchanged; the check against the registered action happens
        /// on the calling thread, before dispatching.
        /// </summary>
        public void ChangePageTitle(string pageTitle)
        {
            if (this.executeChangePageTitleAction != null)
            {
                DispatcherService.Current.RunOnUI(() =>
                {
                    this.executeChangePageTitleAction(pageTitle);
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
