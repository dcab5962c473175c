/*
 * Tests of the sales contract edit form against the fixture's backend. One test opens a stored
 * contract the way the page does and checks that its client is shown. Two tests run a line command
 * while no line is selected and expect no exception; the helper swaps in a SynchronizationContext
 * that records what an async void handler throws.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class Contrat_VenteEditItemViewModelTests
    {
        public Contrat_VenteEditItemViewModelTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task OpeningAStoredContract_ShowsItsClient()
        {
            // Lines are left out: each line's colour rule needs WPF's Brushes, not loadable here.
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            var data = DataAccessService.Current;
            var client = (await data.ClientDataStore.AddEntityAsync(new Client { Code = "CV-CLI" })).Item2;
            // Client holds the identifier returned when the client was stored.
            var contrat = (await data.Contrat_VenteDataStore.AddEntityAsync(new Contrat_Vente { Numero = "CV1", Client = client })).Item2;

            // As Contrats_VentePageViewModel.EditAsync opens it.
            Contrat_Vente item = await data.Contrat_VenteDataStore.GetViewItemAsync(contrat);
            var form = new Contrat_VenteEditItemViewModel(item);
            // The client is only read after the form's load has finished.
            await form.WaitUntilEndOfLoadingAsync(false);

            Assert.Equal("CV-CLI", form.Client.Value?.Code);
        }

        [Fact]
        public async Task AddingTranchesWithNoSelectedLine_DoesNothing()
        {
            // Null means no exception reached the catching context.
            Assert.Null(await FailureWithNoSelectedLine(f => f.AjouterTranchesCommand));
        }

        [Fact]
        public async Task PriceHistoryWithNoSelectedLine_DoesNothing()
        {
            Assert.Null(await FailureWithNoSelectedLine(f => f.PriceHistoryCommand));
        }

        // Runs the command under a context that catches what its async void handler throws,
        // which would otherwise end the test host.
        private static async Task<Exception> FailureWithNoSelectedLine(Func<Contrat_VenteEditItemViewModel, ICommand> command)
        {
            // ??= sets a user only when none is connected yet, so the shell's existing user is
            // kept.
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            var data = DataAccessService.Current;
            var contrat = (await data.Contrat_VenteDataStore.AddEntityAsync(new Contrat_Vente { Numero = "CV2" })).Item2;
            var form = new Contrat_VenteEditItemViewModel(await data.Contrat_VenteDataStore.GetViewItemAsync(contrat));
            await form.WaitUntilEndOfLoadingAsync(false);
            var context = new CatchingContext();
            // An async void method captures the current context when it starts and posts its
            // exceptions to it, so the command must run while CatchingContext is current.
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try { command(form).Execute(null); }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
            return context.Failure;
        }

        private sealed class CatchingContext : SynchronizationContext
        {
            public Exception Failure;
            /// <summary>
            /// Post runs the callback right away on the calling thread; it stores only the last
            /// exception, so a later failure replaces an earlier one.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { try { d(state); } catch (Exception e) { Failure = e; } }
        }
    }
}
