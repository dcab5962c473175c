/*
 * Supplies the Famille-specific parts of a CrudPageViewModel over Vue_Famille_List rows, backed by
 * DataAccessService.Current.FamilleDataStore. Add, duplicate and edit return LazyViewModel
 * factories for a FamilleEditItemViewModel built from null, a Clone() of the fetched view item, or
 * that item itself. PossibiliteSuppressionAsync fills the caller's dictionary with four per-label
 * counts of records that reference the row.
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
    public class FamillesPageViewModel : CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Famille_List>
    {
        /// <summary>
        /// Each row is keyed by its long Identifiant.
        /// </summary>
        public override Func<Vue_Famille_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Given an identifier, the delegate awaits FamilleDataStore.GetViewItemAsync and returns
        /// the item as Object.
        /// </summary>
        public override Func<long, Task<Object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.FamilleDataStore.GetViewItemAsync(x);
    
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Parametres_Donnes_Metiers_Gestion_Des_Familles_Ajout;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Parametres_Donnes_Metiers_Gestion_Des_Familles_Modification;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Parametres_Donnes_Metiers_Gestion_Des_Familles_Suppression;
        public FamillesPageViewModel() : base(ResourceKeys.Famille_Plural, null)
        {
            EndConstructor();
        }


        protected override async Task<IEnumerable<Vue_Famille_List>> GetAllItemsAsync(CancellationToken cts)
        {
           return await DataAccessService.Current.FamilleDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The value is already complete, so Task.FromResult is used. The
            // FamilleEditItemViewModel is built lazily from null.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new FamilleEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Famille_List item)
        {
            // The row's Identifiant is used, or 0 if the row is null, to fetch the full view item.
            var itemToDuplicate = await DataAccessService.Current.FamilleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike EditAsync, the edit view model gets the Clone() result.
            var itemDuplicate = itemToDuplicate.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new FamilleEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Famille_List item)
        {
            var itemViewToUpdate = await DataAccessService.Current.FamilleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // No copy is made; the fetched item is handed straight to the factory.
            var itemUpdate = itemViewToUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new FamilleEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Famille_List item)
        {
            // item is dereferenced directly, so a null row is not accepted. The store's nullable
            // bool result passes through.
            var b = await DataAccessService.Current.FamilleDataStore.DeleteEntityAsync(item.Identifiant);
            return b;
        }
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Famille_List item)
        {
            // The four store queries run one after another, each adding a label and its Count(),
            // with a null result treated as 0. Dictionary.Add throws on a duplicate label. For
            // example, 0 depot addresses, 5 articles, null categories and 1 sanitary watch give 0,
            // 5, 0 and 1.
            listAssociations.Add("Adresse(s) Dépôt", (await DataAccessService.Current.FamilleDataStore.GetAdresse_DepotsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Article(s)", (await DataAccessService.Current.FamilleDataStore.GetArticlesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Catégorie(s)", (await DataAccessService.Current.FamilleDataStore.GetCategoriesAsync(item))?.Count() ?? 0);
            listAssociations.Add("Veille(s) Sanitaire", (await DataAccessService.Current.FamilleDataStore.GetVeille_SanitairesAsync(item))?.Count() ?? 0);
            // The mutated input dictionary is returned, with four more entries.
            return listAssociations;
        }
        
    }
}
