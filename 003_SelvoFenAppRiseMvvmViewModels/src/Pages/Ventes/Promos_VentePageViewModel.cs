/*
 * Lists promotions that are linked to at least one client and lets the user add, duplicate, edit
 * and delete them, with Promo_ClientEditItemViewModel as the editor. GetAllItemsAsync matches the
 * promo-client links against the promotion list. DuplicateAsync builds and fills the editor itself
 * before the base page shows it, copying both the promotion and its client selection. Single rows
 * are reloaded through PromoDataStore, and actions are guarded by the Promos_Vente security keys.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public class Promos_VentePageViewModel : CrudPageViewModel<Vue_Promo_List>
    {
        public override System.Func<Vue_Promo_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.PromoDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Promos_Vente_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Promos_Vente_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Promos_Vente_Delete;

        public Promos_VentePageViewModel() : base(ResourceKeys.Promo_Vente_Page_Title)
        {
            EndConstructor();
        }
        public override async void SetLegende()
        {
            AddLegende("Dépassée", Brushes.Tomato);
        }

        protected async override Task<IEnumerable<Vue_Promo_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // Each link row's Promo field holds a promotion identifier. A promotion with no link
            // row is left out of the page.
            var promoclient = await DataAccessService.Current.Promo_ClientDataStore.GetViewItemsAsync();
            var promoclientid = promoclient.Select(y => y.Promo).ToList();
            return
                (await DataAccessService.Current.PromoDataStore.GetViewItemsAsync())
                    .Where(x => promoclientid.Contains(x.Identifiant))
                    .OrderByDescending(x => x.Identifiant);
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Promo_ClientEditItemViewModel(), false));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Promo_List item)
        {
            // Reloads the stored promotion and clones it, and the clone goes to the new editor. A
            // null item looks up identifier 0.
            Promo itemDuplicate = Cloner.Clone(await DataAccessService.Current.PromoDataStore.GetViewItemAsync(item?.Identifiant ?? 0L));
            var contentPromoEditItemVM = new Promo_ClientEditItemViewModel(itemDuplicate);
            // Waits for the editor to finish loading before its List_Clients is searched below.
            await contentPromoEditItemVM.WaitUntilEndOfLoadingAsync();
            (await DataAccessService.Current.Promo_ClientDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0L)).ToList().ForEach(x =>
            {
                contentPromoEditItemVM?.Clients?.Value?.Add(contentPromoEditItemVM?.List_Clients?.FirstOrDefault(y => y.Identifiant == x.Client));
            });
            // Then selects the clients that GetClientsAsync returns for the source row, matched on
            // their own Identifiant. The null-conditional chain skips the add when Clients or its
            // Value is null.
            await (await DataAccessService.Current.PromoDataStore.GetClientsAsync(item)).ForEachAsync(async x =>
            {
                contentPromoEditItemVM?.Clients?.Value?.Add(contentPromoEditItemVM?.List_Clients?.FirstOrDefault(y => y.Identifiant == x?.Identifiant));
            });
            // The editor is already built and filled, so the factory only returns that instance.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => contentPromoEditItemVM, false));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Promo_List item)
        {
            // The fetched promotion is passed to the editor as it is, without a clone.
            Vue_Promo_List itemUpdate = await DataAccessService.Current.PromoDataStore.GetViewItemAsync(item?.Identifiant ?? 0L);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Promo_ClientEditItemViewModel(itemUpdate), false));
        }

        protected async override Task<bool?> DeleteAsync(Vue_Promo_List item)
        {
            // Deletes by identifier, so item must be non-null. The store's result is returned to
            // the base page.
            var result = await DataAccessService.Current.PromoDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }
    }
}
