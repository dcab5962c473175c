/*
 * After an existing enterprise is saved, writes its client code as the paying account on each
 * queued client and saves each one through the client data store.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities_Lists;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class EntrepriseEditItemViewModel : ObservableEditItemViewModel<SelvoFen.Entities.Entreprise>
    {
        public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await Task.Delay(0);

            // Skipped after an add or when nothing is queued.
            if (!isAfterAdd && listClient_toUpdateComptePayeur.Any())
            {
                foreach (Vue_Client_List client in listClient_toUpdateComptePayeur)
                {
                    client.Compte_Payeur = Client_Code.Value;

                    // Each update is awaited in turn, so an exception stops the remaining clients.
                    await App.Services.DataAccessService.Current.ClientDataStore.UpdateEntityAsync(client);
                }
            }
        }
    }
}
