/*
 * Exercises the client order form on the backend in four cases: loading a stored order with its
 * client and lines, removing a line together with its sub-line, saving a new order with one line,
 * and importing a line from the client's sales contract. Each test seeds its own client, article
 * and order through the data stores and keeps their identifiers, so the assertions compare
 * identifiers. Where the form may update only after a command returns, the test polls every 50 ms,
 * up to 100 times. The import test swaps the import window factory for a scripted one and resets
 * it afterwards.
 */
using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Tests;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    [Collection(BackendFixture.Collection)]
    public class Commande_ClientEditItemViewModelTests
    {
        public Commande_ClientEditItemViewModelTests(BackendFixture b) { ApiRest.ChangeAdress(b.Address); ApiRest.ChangePort(b.Port); }

        [Fact]
        public async Task OpeningAStoredOrder_LoadsItsClientAndOwnLines()
        {
            var data = DataAccessService.Current;
            // A free client's line may carry an article without a contract line.
            var client = (await data.ClientDataStore.AddEntityAsync(new Client { Gratuite = true })).Item2;
            var article = (await data.ArticleDataStore.AddEntityAsync(new Article { IsRep = false })).Item2;
            var commande = (await data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Numero = "CC1", Client = client })).Item2;
            var ligne1 = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Quantite = 3, Article = article })).Item2;
            var ligne2 = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Quantite = 4 })).Item2;
            // A line stored under another order identifier (commande + 1). The first assertion
            // below proves the form leaves it out.
            await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande + 1, Quantite = 5 });

            // The form loads from its constructor (EndConstructor).
            var form = new Commande_ClientEditItemViewModel(await data.Commande_ClientDataStore.GetViewItemAsync(commande));
            // Waits for the load that the constructor started, so the lines and client are read
            // only after loading ends.
            await form.WaitUntilEndOfLoadingAsync(false);

            // This is a sequence comparison, so both the set of lines and their order must match
            // the order they were added in.
            Assert.Equal(new[] { ligne1, ligne2 }, form.Detail_Commande_Clients.Select(x => x.Identifiant));
            Assert.Equal(client, form.Client.Value?.Identifiant);
            // Article holds the article identifier, and it must match the value stored on the
            // first line.
            Assert.Equal(article, form.Detail_Commande_Clients[0].Article);
            Assert.Equal(3, form.Detail_Commande_Clients[0].Quantite);
        }

        [Fact]
        public async Task TheRemoveCommand_TakesTheSelectedLineAndItsSubLineOut_AndTheTotalFollows()
        {
            var data = DataAccessService.Current;
            var client = (await data.ClientDataStore.AddEntityAsync(new Client { Gratuite = true })).Item2;
            var article = (await data.ArticleDataStore.AddEntityAsync(new Article { IsRep = false })).Item2;
            var commande = (await data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Numero = "CC-R", Client = client })).Item2;
            var ligne = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Article = article, Quantite = 3 })).Item2;
            // A sub-line of the first line.
            await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Article = article, Quantite = 1, Detail_Parent = ligne });
            // The removal is expected to take out the selected line and its sub-line, which leaves
            // only this one.
            var autre = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Article = article, Quantite = 4 })).Item2;

            var form = new Commande_ClientEditItemViewModel(await data.Commande_ClientDataStore.GetViewItemAsync(commande));
            await form.WaitUntilEndOfLoadingAsync(false);
            // The order total is each line's Prix times its quantity in pallets (here its quantity).
            foreach (var x in form.Detail_Commande_Clients)
                x.Prix = 2;
            // The command works on the selected line, so the selection is set before the command
            // runs.
            form.Detail_Commande_Clients_Selected = form.Detail_Commande_Clients.Single(x => x.Identifiant == ligne);
            await form.Delete_LigneCommand.Execute();
            // Polls because the total may change after the command returns. With every Prix at 2,
            // the remaining line of 4 gives 2 × 4 = 8. All three lines would give 2 × (3 + 1 + 4)
            // = 16.
            for (var i = 0; i < 100 && form.Total.Value != 8; i++)
                await Task.Delay(50);

            Assert.Equal(new[] { autre }, form.Detail_Commande_Clients.Select(x => x.Identifiant));
            Assert.Equal(8, form.Total.Value);
        }

        [Fact]
        public async Task SavingANewOrderWithALine_StoresTheOrderWithItsClient_AndTheLineUnderIt()
        {
            var data = DataAccessService.Current;
            // Set only if missing, because ShellViewModel.Current is shared across the tests in
            // the process.
            ShellViewModel.Current.ConnectedUser ??= new Utilisateur { Matricule = "U042" };
            // A default currency and a samples depot are seeded next to the client and article
            // that the new order uses.
            await data.DeviseDataStore.AddEntityAsync(new Devise { IsDefault = true });
            var client = (await data.ClientDataStore.AddEntityAsync(new Client())).Item2;
            var depot = (await data.DepotDataStore.AddEntityAsync(new Depot { IsEchantillons = true })).Item2;
            var article = (await data.ArticleDataStore.AddEntityAsync(new Article { Libelle_Long = "Pommes", IsRep = false })).Item2;

            // The page's Add path, then what the user fills before the lines grid opens.
            var form = new Commande_ClientEditItemViewModel();
            await form.WaitUntilEndOfLoadingAsync(false);
            form.Client.Value = await data.ClientDataStore.GetViewItemAsync(client);
            form.Depot.Value = await data.DepotDataStore.GetViewItemAsync(depot);
            form.Date_Depart.Value = new DateTime(2026, 12, 14);
            form.Date_Livraison.Value = new DateTime(2026, 12, 15);
            form.Nombre_Palette_Sol.Value = 1;
            // A new row of the lines grid; the article picked from its list.
            var ligne = form.Detail_Commande_Clients.AddNew();
            ligne.Article_Selected = ligne.List_Article.Single(x => x.Identifiant == article);
            ligne.Quantite = 3;
            ligne.Prix_Unitaire = 2;

            // The entity is built from the form fields before SaveAsync, in the same order as the
            // save command.
            await form.GetEntityToSaveAsync();
            var saved = await form.SaveAsync();

            Assert.True(saved.Item1);
            Assert.Equal(client, (await data.Commande_ClientDataStore.GetItemAsync(saved.Item2)).Client);
            // The article was created by this test, so its identifier picks out this test's line
            // among all the stored lines.
            var stored = (await data.Detail_Commande_ClientDataStore.GetItemsAsync()).Single(x => x.Article == article);
            // Quantite is nullable, hence .Value. The line must sit under the order identifier
            // that SaveAsync returned.
            Assert.Equal((saved.Item2, 3d), (stored.Commande_Client, stored.Quantite.Value));
        }

        [Fact]
        public async Task TheImportCommand_AddsTheLinePickedAmongTheClientsContractLines()
        {
            var data = DataAccessService.Current;
            var client = (await data.ClientDataStore.AddEntityAsync(new Client())).Item2;
            var depot = (await data.DepotDataStore.AddEntityAsync(new Depot())).Item2;
            var article = (await data.ArticleDataStore.AddEntityAsync(new Article { IsRep = false })).Item2;
            // The contract has the same client and depot as the form, and its period spans the
            // delivery date set on the form below.
            var contrat = (await data.Contrat_VenteDataStore.AddEntityAsync(new Contrat_Vente { Client = client, Depot = depot, Date_Debut = new DateTime(2026, 12, 1), Date_Fin = new DateTime(2026, 12, 31) })).Item2;
            var ligne = (await data.Detail_Contrat_VenteDataStore.AddEntityAsync(new Detail_Contrat_Vente { Contrat_Vente = contrat, Article = article })).Item2;
            // The import window as the user answers it: the client's contract lines it lists, one
            // ticked, then OK.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Commande_ClientViewModel, param =>
            {
                // The factory gets the window parameter as an object and casts it to the tuple
                // that the window's constructor takes.
                var window = new Import_Commande_ClientViewModel(param as Tuple<Vue_Client_List, long?, DateTime?>);
                // Ticks only the contract line seeded above among the lines the window lists.
                window.List.Single(x => x.Item.Identifiant == ligne).Selected = true;
                // Result set to true plays the OK answer, so the form receives an already answered
                // window.
                window.Result = true;
                return window;
            });

            var form = new Commande_ClientEditItemViewModel();
            await form.WaitUntilEndOfLoadingAsync(false);
            form.Client.Value = await data.ClientDataStore.GetViewItemAsync(client);
            form.Depot.Value = await data.DepotDataStore.GetViewItemAsync(depot);
            form.Date_Livraison.Value = new DateTime(2026, 12, 15);
            await form.Import_ContenuCommand.Execute();
            // Polls because the imported line may be added after the command returns.
            for (var i = 0; i < 100 && form.Detail_Commande_Clients.Count == 0; i++)
                await Task.Delay(50);
            // Sets the factory back to null so that later tests do not get this scripted window.
            Window_Displayer_Service.Current.Initialize(Window_Displayer_Service_Keys.Import_Commande_ClientViewModel, null);

            // The imported line carries both the article and the identifier of the contract line
            // it came from.
            Assert.Equal((article, ligne), (form.Detail_Commande_Clients.Single().Article, form.Detail_Commande_Clients.Single().Detail_Contrat_Vente));
        }
    }
}
