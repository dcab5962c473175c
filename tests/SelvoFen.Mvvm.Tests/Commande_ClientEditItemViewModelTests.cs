using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System.Linq;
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
            await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande + 1, Quantite = 5 });

            // The form loads from its constructor (EndConstructor).
            var form = new Commande_ClientEditItemViewModel(await data.Commande_ClientDataStore.GetViewItemAsync(commande));
            await form.WaitUntilEndOfLoadingAsync(false);

            Assert.Equal(new[] { ligne1, ligne2 }, form.Detail_Commande_Clients.Select(x => x.Identifiant));
            Assert.Equal(client, form.Client.Value?.Identifiant);
            Assert.Equal(article, form.Detail_Commande_Clients[0].Article);
            Assert.Equal(3, form.Detail_Commande_Clients[0].Quantite);
        }
    }
}
