/*
 * Supplies the Devise-specific parts of a CrudPageViewModel over Vue_Devise_List rows, all read
 * from DataAccessService.Current.DeviseDataStore. Add, duplicate and edit each return a
 * LazyViewModel whose factory builds a DeviseEditItemViewModel from null, from a Clone() of the
 * fetched view item, or from the fetched item itself. PossibiliteSuppressionAsync counts six kinds
 * of linked records per row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Threading;
using System.Security.Policy;
using System.Reactive.Linq;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Constants;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.Entities;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class DevisesPageViewModel : CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Devise_List>
    {
        public override Func<Vue_Devise_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Returns a delegate rather than a result: given an identifier, it awaits the store's view
        /// item and hands it back typed as Object.
        /// </summary>
        public override Func<long, Task<Object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.DeviseDataStore.GetViewItemAsync(x);
    
        /// <summary>
        /// The return type allows null, but each of the three actions here has its own key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Parametres_Donnes_Base_Devises_Ajout;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Parametres_Donnes_Base_Devises_Modification;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Parametres_Donnes_Base_Devises_Suppression;
        public DevisesPageViewModel() : base(ResourceKeys.Devise_Plural, null)
        {
            EndConstructor();
        }


        protected override async Task<IEnumerable<Vue_Devise_List>> GetAllItemsAsync(CancellationToken cts)
        {
           return await DataAccessService.Current.DeviseDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Task.FromResult wraps a ready value, so nothing waits here. The edit view model is
            // only built when the lazy factory runs, and it gets null where the duplicate and edit
            // paths pass a fetched item.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new DeviseEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Devise_List item)
        {
            // The full view item is fetched by id instead of using the list row. A null row falls
            // back to identifier 0.
            var itemToDuplicate = await DataAccessService.Current.DeviseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The edit view model receives the Clone() result, not the fetched object itself as in
            // EditAsync.
            var itemDuplicate = itemToDuplicate.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new DeviseEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Devise_List item)
        {
            var itemViewToUpdate = await DataAccessService.Current.DeviseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // This is a plain alias, so the factory closes over the fetched item itself.
            var itemUpdate = itemViewToUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new DeviseEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Devise_List item)
        {
            // item is dereferenced with no null check, so it must be non-null. The store's bool?
            // result is returned unchanged.
            var b = await DataAccessService.Current.DeviseDataStore.DeleteEntityAsync(item.Identifiant);
            return b;
        }
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Devise_List item)
        {
            // Each query is awaited in turn and its Count() is stored under a fixed label, with a
            // null result counting as 0. Dictionary.Add throws on a duplicate key, so the caller's
            // dictionary must not already hold these labels. For example, 3 client orders and null
            // for the rest gives 3 followed by five 0 entries.
            listAssociations.Add("Commande(s) Client", (await DataAccessService.Current.DeviseDataStore.GetCommande_ClientsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Commande(s) Fournisseur", (await DataAccessService.Current.DeviseDataStore.GetCommande_FournisseursAsync(item))?.Count() ?? 0);
            listAssociations.Add("Contrat(s) Achat", (await DataAccessService.Current.DeviseDataStore.GetContrat_AchatsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Contrat(s) Vente", (await DataAccessService.Current.DeviseDataStore.GetContrat_VentesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Facture(s) Client", (await DataAccessService.Current.DeviseDataStore.GetFacture_ClientsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Facture(s) Fournisseur", (await DataAccessService.Current.DeviseDataStore.GetFacture_FournisseursAsync(item))?.Count() ?? 0);
            // The caller's own dictionary is returned, mutated in place.
            return listAssociations;
        }
        
    }
}
