/*
 * Checks that an address saved from the address window opened by the company form comes back in
 * that form's address list. The whole test runs on one dedicated thread through OneThread. The
 * navigation handler plays the address window: it posts onto that thread the work of filling,
 * building and saving the address form. The company form's list is then polled until the address
 * appears, and the handler is cleared.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Tests;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class EntrepriseEditItemViewModelTests
    {
        public EntrepriseEditItemViewModelTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public void AnAddressAddedFromTheCompanyForm_ComesBackToItsAddresses() => OneThread.Run(async () =>
        {
            var form = new EntrepriseEditItemViewModel(null, ComeFromModuleEntreprise.Client);
            await form.WaitUntilEndOfLoadingAsync(false);
            // The address form opened in a window (on the UI thread, as the host's dialog is),
            // filled and validated by the user.
            var ui = SynchronizationContext.Current;
            // Posting queues the filling and saving on the test's single thread instead of running
            // them inside the navigation call.
            WindowNavigationService.Current.Initialize(vm => ui.Post(async _ =>
            {
                var adresse = (Adresse_EntrepriseEditItemViewModel)vm;
                await adresse.WaitUntilEndOfLoadingAsync(false);
                adresse.Adresse1.Value = "3 quai des Chartrons";
                await adresse.GetEntityToSaveAsync();
                await adresse.SaveAsync();
            }, null), null);

            await form.AddAdresse_EntrepriseCommand.Execute();
            for (var i = 0; i < 100 && !form.Adresse_Entreprises.Value.Any(); i++)
                await Task.Delay(50);
            // Clears the navigation handler so that later tests do not reach this scripted window.
            WindowNavigationService.Current.Initialize(null, null);

            Assert.Equal("3 quai des Chartrons", form.Adresse_Entreprises.Value.Single().Adresse1);
        });

        /// <summary>
        /// Runs a test and its continuations on one thread, as the WPF dispatcher runs the forms
        /// (WaitingFormService's lock belongs to the thread that takes it).
        /// </summary>
        private sealed class OneThread : SynchronizationContext
        {
            /// <summary>
            /// Holds the callbacks posted by awaits and by the navigation handler; the test thread
            /// runs them one at a time, in order.
            /// </summary>
            private readonly BlockingCollection<(SendOrPostCallback, object)> queue = new();

            public override void Post(SendOrPostCallback d, object state)
            {
                // Once CompleteAdding has been called, Add throws InvalidOperationException, so
                // posts that arrive after the test ends are dropped.
                try { queue.Add((d, state)); } catch (InvalidOperationException) { }
            }

            public static void Run(Func<Task> test)
            {
                var context = new OneThread();
                Task task = null;
                Exception failure = null;
                var thread = new Thread(() =>
                {
                    SetSynchronizationContext(context);
                    task = test();
                    // When the test task ends, the queue is closed on a pool thread. The loop
                    // below then finishes and the thread exits.
                    task.ContinueWith(_ => context.queue.CompleteAdding(), TaskScheduler.Default);
                    foreach (var (d, state) in context.queue.GetConsumingEnumerable())
                    {
                        // The first callback exception is kept for later, and the loop keeps
                        // draining the queue.
                        try { d(state); } catch (Exception ex) { failure ??= ex; }
                    }
                });
                thread.Start();
                thread.Join();
                // Rethrows the test's own failure, if there is one, before any failure kept from a
                // callback.
                task.GetAwaiter().GetResult();
                if (failure != null)
                    throw failure;
            }
        }
    }
}
