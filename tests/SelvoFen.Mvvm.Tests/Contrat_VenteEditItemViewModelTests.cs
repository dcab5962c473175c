using SelvoFen.App.Constants;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Tests;
using System.Threading.Tasks;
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
            var contrat = (await data.Contrat_VenteDataStore.AddEntityAsync(new Contrat_Vente { Numero = "CV1", Client = client })).Item2;

            // As Contrats_VentePageViewModel.EditAsync opens it.
            Contrat_Vente item = await data.Contrat_VenteDataStore.GetViewItemAsync(contrat);
            var form = new Contrat_VenteEditItemViewModel(item);
            await form.WaitUntilEndOfLoadingAsync(false);

            // Code is set only on the client, so reading CV-CLI shows the form resolved the client
            // from its identifier.
            Assert.Equal("CV-CLI", form.Client.Value?.Code);
        }
    }
}
