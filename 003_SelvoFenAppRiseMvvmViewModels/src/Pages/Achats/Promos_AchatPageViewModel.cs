/*
 * Lists purchase promotions, but only those linked to a supplier through a promo-supplier record.
 * The Identifiant selector and the PromoDataStore loader are handed to the base page. Add,
 * duplicate and edit each return a LazyViewModel whose factory builds a
 * Promo_FournisseurEditItemViewModel, so the editor is created only when the factory runs. Create,
 * modify and delete each require their own Achat_Promo_Fournisseur security key.
 */
using FontAwesome.WPF;

using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Promos_AchatPageViewModel : CrudPageViewModel<Vue_Promo_List>
    {
        public override Func<Vue_Promo_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.PromoDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Achat_Promo_Fournisseur_Creer;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Achat_Promo_Fournisseur_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Achat_Promo_Fournisseur_Supprimer;
        }
        public Promos_AchatPageViewModel() : base(ResourceKeys.Promos_Achat_Header)
        {
            EndConstructor();
        }
        public async override void SetLegende()
        {
            // The legend has a single entry, drawn in tomato red.
            AddLegende("Dépassée", Brushes.Tomato);
        }
        protected override async Task<IEnumerable<Vue_Promo_List>> GetAllItemsAsync(CancellationToken cts)
        {
            var itemsFournisseur = await DataAccessService.Current.Promo_FournisseurDataStore.GetViewItemsAsync();
            // The linked promo ids are materialised with ToList, so the filter below works on this
            // fixed snapshot.
            var promoFournisseurid = itemsFournisseur.Select(y => y.Promo).ToList();
            // Keeps promos whose Identifiant appears among the links: links to 3 and 5 with promos
            // 3, 4 and 5 yields 3 and 5.
            var res = (await DataAccessService.Current.PromoDataStore.GetViewItemsAsync(false)).Where(x => promoFournisseurid.Contains(x.Identifiant));
            return res;
        }
        protected override async Task<ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // A null item tells the editor to start a new promo.
            return await Task.FromResult(new ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>(() => new Promo_FournisseurEditItemViewModel(null, null)));
        }
        protected override async Task<ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Promo_List item)
        {
            var temp = await DataAccessService.Current.PromoDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The editor receives the object returned by Cloner.Clone rather than the loaded one.
            var itemDuplicate = Cloner.Clone(temp);
            return await Task.FromResult(new ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>(() => new Promo_FournisseurEditItemViewModel(itemDuplicate, null)));
        }
        protected override async Task<ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Promo_List item)
        {
            // A null item falls back to identifier 0; the loaded object itself goes to the editor.
            var temp = await DataAccessService.Current.PromoDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = temp;
            return await Task.FromResult(new ViewModels.Base.LazyViewModel<ObservableEditItemViewModel>(() => new Promo_FournisseurEditItemViewModel(itemUpdate, null)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Promo_List item)
        {
            // Expects a non-null item, since Identifiant is read directly; the store's result is
            // returned unchanged.
            var res = await DataAccessService.Current.PromoDataStore.DeleteEntityAsync(item.Identifiant);
            return res;
        }

    }
}
