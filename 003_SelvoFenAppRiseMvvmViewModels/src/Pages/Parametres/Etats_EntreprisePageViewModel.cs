/*
 * Supplies the Etat_Entreprise-specific parts of a CrudPageViewModel over Vue_Etat_Entreprise_List
 * rows, using DataAccessService.Current.Etat_EntrepriseDataStore for listing, fetching, deleting
 * and counting links. The add, duplicate and edit paths each wrap an
 * Etat_EntrepriseEditItemViewModel factory in a LazyViewModel. Before a delete, only linked
 * Entreprise records are counted.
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
    public class Etats_EntreprisePageViewModel : CrudPageViewModel<Vue_Etat_Entreprise_List>
    {
        public override Func<Vue_Etat_Entreprise_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// This is a delegate from identifier to the store's view item, returned as Object.
        /// </summary>
        public override Func<long, Task<Object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Etat_EntrepriseDataStore.GetViewItemAsync(x);
    
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Parametres_Donnes_Base_Etats_Entreprise_Ajout;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Parametres_Donnes_Base_Etats_Entreprise_Modification;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Parametres_Donnes_Base_Etats_Entreprise_Suppression;
        public Etats_EntreprisePageViewModel() : base(ResourceKeys.Etat_Entreprise_Plural, null)
        {
            EndConstructor();
        }


        protected override async Task<IEnumerable<Vue_Etat_Entreprise_List>> GetAllItemsAsync(CancellationToken cts)
        {
           return await DataAccessService.Current.Etat_EntrepriseDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // No fetch is needed for a new item. Task.FromResult returns at once, and the edit
            // view model is created only when the lazy factory is invoked.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Etat_EntrepriseEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Etat_Entreprise_List item)
        {
            // A null row asks the store for identifier 0.
            var itemToDuplicate = await DataAccessService.Current.Etat_EntrepriseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The Clone() result is what the factory captures, while EditAsync passes the fetched
            // item directly.
            var itemDuplicate = itemToDuplicate.Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Etat_EntrepriseEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Etat_Entreprise_List item)
        {
            var itemViewToUpdate = await DataAccessService.Current.Etat_EntrepriseDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // This only renames the fetched item, and no copy is made.
            var itemUpdate = itemViewToUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Etat_EntrepriseEditItemViewModel(itemUpdate)));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Etat_Entreprise_List item)
        {
            // There is no null check on item, unlike the other paths, so the caller must pass a
            // row.
            var b = await DataAccessService.Current.Etat_EntrepriseDataStore.DeleteEntityAsync(item.Identifiant);
            return b;
        }
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Etat_Entreprise_List item)
        {
            // This adds a single "Entreprise(s)" entry: the Count() of linked records, or 0 when
            // the store returns null. Add throws if that key is already in the dictionary. With 2
            // linked records the entry is 2.
            listAssociations.Add("Entreprise(s)", (await DataAccessService.Current.Etat_EntrepriseDataStore.GetEntreprisesAsync(item))?.Count() ?? 0);
            // The same instance the caller passed in comes back.
            return listAssociations;
        }
        
    }
}
