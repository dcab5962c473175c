/*
 * Lists the stock-by-address view rows on a CRUD page by loading them from the shared data access
 * service and sorting them by depot.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities_Views;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    public class StockFromAdressesPageViewModel : CrudPageViewModel<Vue_Stock_Adresse_Depot_List>
    {
        public StockFromAdressesPageViewModel() : base(Strings.Enums.ResourceKeys.StocksFromAdresses)
        {
            EndConstructor();
        }

        protected override async Task<System.Collections.Generic.IEnumerable<Vue_Stock_Adresse_Depot_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            var items = await DataAccessService.Current.Vue_Stock_Adresse_Depot_ListDataStore.GetItemsAsync();

            // OrderBy is stable and deferred, so rows with the same depot keep the store's order
            // and sorting happens only when the result is enumerated.
            return items.OrderBy(x => x.MappedInformation_Depot);
        }
    }
}
