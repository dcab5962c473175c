// Stand-in for ReactiveUI.WPF: the platform registrations InitializeReactiveUI finds by name.
// Like the WPF platform it makes RxApp.MainThreadScheduler run work on the application's
// dispatcher (outside a unit test runner); before a WPF application exists, work runs on the
// current thread.
using System;
using System.Reactive.Concurrency;
using System.Windows;
using System.Windows.Threading;
using Splat;

namespace ReactiveUI.Wpf
{
    public class Registrations : IWantsToRegisterStuff
    {
        public void Register(Action<Func<object>, Type> registerFunction)
        {
            if (!ModeDetector.InUnitTestRunner())
            {
                RxApp.MainThreadScheduler = new WaitForDispatcherScheduler(() =>
                {
                    Dispatcher dispatcher = Application.Current?.Dispatcher
                        ?? throw new InvalidOperationException("No WPF application dispatcher yet.");
                    return new SynchronizationContextScheduler(new DispatcherSynchronizationContext(dispatcher));
                });
            }
        }
    }
}
