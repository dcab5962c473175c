/*
 * Checks that the complaint form reports a failure to build a corrective invoice. It seeds a
 * client, a complaint asking for a client credit note, and an accounting-validated credit note for
 * that complaint. It then loads the form and runs the credit-note generation with the message box
 * hooked to capture what the user would be shown.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class ReclamationEditItemViewModelTests
    {
        public ReclamationEditItemViewModelTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task ACorrectiveInvoiceThatCannotBeBuilt_IsReportedToTheUser()
        {
            // The cancelling credit note is done, but no claimed line names the invoice to replace.
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            var data = DataAccessService.Current;
            var client = (await data.ClientDataStore.AddEntityAsync(new Client { Code = "RC-CLI" })).Item2;
            var reclamation = (await data.ReclamationDataStore.AddEntityAsync(new Reclamation { Numero = "R1", Client = client, Demande_Avoir_Client = true })).Item2;
            await data.Avoir_ClientDataStore.AddEntityAsync(new Avoir_Client { Client = client, Reclamation = reclamation, Valide_Compta = true });
            var form = new ReclamationEditItemViewModel(await data.ReclamationDataStore.GetViewItemAsync(reclamation));
            await form.LoadedCommand.Execute();

            var messages = new List<string>();
            // Only the fourth callback is set, and it collects each message text. It is hooked
            // after the load, so only messages raised by the generation are caught.
            MessageBoxService.Current.Initialize(null, null, null, (text, enter) => messages.Add(text), null, null, null, null);
            await form.GenererAvoirClientCommand.Execute();
            // Polls up to 5 seconds because the message may be shown after the command returns.
            for (var i = 0; i < 100 && !messages.Any(); i++)
                await Task.Delay(50);
            MessageBoxService.Current.Initialize(null, null, null, null, null, null, null, null);

            // Exactly one message must be shown, and it must be the corrective invoice error.
            Assert.StartsWith("Erreur lors de la génération de la facture corrective", Assert.Single(messages));
        }
    }
}
