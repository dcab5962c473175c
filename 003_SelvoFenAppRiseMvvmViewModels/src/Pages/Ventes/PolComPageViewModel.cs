/*
 * Lists RFA records whose PolCom flag is set and lets the user add, duplicate, edit and delete
 * them, with PolComEditItemViewModel as the editor. The CrudPageViewModel base drives the page. It
 * reads each row's identifier through FuncToGetIdentifier and reloads a single row through the RFA
 * data store. It checks the PolCom security keys before each action and calls the overrides below
 * to fetch rows and to build edit view models.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{

    public class PolComPageViewModel : CrudPageViewModel<Vue_RFA_List>
    {
        public override System.Func<Vue_RFA_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.RFADataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.PolCom_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.PolCom_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.PolCom_Delete;

        public PolComPageViewModel() : base(ResourceKeys.PolCom_Page_Title)
        {
            EndConstructor();
        }
        public override async void SetLegende()
        {
            AddLegende("Dépassée", Brushes.Tomato);
        }

        protected async override Task<IEnumerable<Vue_RFA_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // Loads the whole RFA view list and filters it in memory. RFAPageViewModel shows the
            // other half of the same list, the rows where PolCom is false.
            return (await DataAccessService.Current.RFADataStore.GetViewItemsAsync()).Where(rfa => rfa.PolCom);
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new PolComEditItemViewModel(), false));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_RFA_List item)
        {
            // Rereads the row from the store by identifier instead of using the grid row. A null
            // item looks up identifier 0.
            Vue_RFA_List rfa = await DataAccessService.Current.RFADataStore.GetViewItemAsync(item?.Identifiant ?? 0L);
            // The cloned record, not the fetched one, is handed to the editor. EditAsync passes
            // the fetched record itself instead.
            RFA itemDuplicate = Cloner.Clone(rfa);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new PolComEditItemViewModel(itemDuplicate), false));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_RFA_List item)
        {
            Vue_RFA_List rfa = await DataAccessService.Current.RFADataStore.GetViewItemAsync(item?.Identifiant ?? 0L);
            // Unlike DuplicateAsync, the fetched record itself, not a clone, is passed to the
            // editor as an RFA.
            RFA itemUpdate = rfa;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new PolComEditItemViewModel(itemUpdate), false));
        }

        protected async override Task<bool?> DeleteAsync(Vue_RFA_List item)
        {
            // Deletes by identifier, so item must be non-null here, unlike in the other overrides.
            // The store's nullable result is returned unchanged to the base page.
            var result = await DataAccessService.Current.RFADataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }
    }
}
