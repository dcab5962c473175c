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
        public async Task OpeningAStoredOrder_LoadsItsOwnLines()
        {
            var data = DataAccessService.Current;
            var commande = (await data.Commande_ClientDataStore.AddEntityAsync(new Commande_Client { Numero = "CC1" })).Item2;
            var ligne1 = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Quantite = 3 })).Item2;
            var ligne2 = (await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande, Quantite = 4 })).Item2;
            await data.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande + 1, Quantite = 5 });

            // The form loads from its constructor (EndConstructor).
            var form = new Commande_ClientEditItemViewModel(await data.Commande_ClientDataStore.GetViewItemAsync(commande));
            await form.WaitUntilEndOfLoadingAsync(false);

            Assert.Equal(new[] { ligne1, ligne2 }, form.Detail_Commande_Clients.Select(x => x.Identifiant));
        }
    }
}
