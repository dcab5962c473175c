/*
 * Connects the Gamme_Ristourne data store to the generic CrudPageViewModel. The page loads its
 * Vue_Gamme_Ristourne_List rows in one call and keys each row by its Identifiant. Add, duplicate
 * and edit each return a LazyViewModel that wraps a Gamme_RistourneEditItemViewModel; duplicate
 * and edit first reload the full entity by that key, while delete and the deletion check use only
 * the key. The deletion check reports how many RFA records still link to the item.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Gamme_RistournesPageViewModel : CrudPageViewModel<Vue_Gamme_Ristourne_List>
    {
        public override Func<Vue_Gamme_Ristourne_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        /// <summary>
        /// Loads the full item behind a list row from its key and returns it as object, so the base
        /// class can handle every entity type the same way.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Gamme_RistourneDataStore.GetViewItemAsync(x);
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Parametres_Gamme_Ristourne_Global_AJOUTER;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Parametres_Gamme_Ristourne_Global_MODIFIER;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Parametres_Gamme_Ristourne_Global_SUPPRIMER;
        /// <summary>
        /// EndConstructor is called only after the base constructor has received the page's
        /// resource key.
        /// </summary>
        public Gamme_RistournesPageViewModel() : base(ResourceKeys.Gamme_Ristournes)
        {
            EndConstructor();
        }
        /// <summary>
        /// The cancellation token is not passed to the store, so a load runs to completion once it
        /// has started.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Gamme_Ristourne_List>> GetAllItemsAsync(CancellationToken cts)
            => await DataAccessService.Current.Gamme_RistourneDataStore.GetViewItemsAsync(false);
        /// <summary>
        /// Nothing is awaited here; Task.FromResult only wraps a ready value to fit the async
        /// signature.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
            => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Gamme_RistourneEditItemViewModel(), false));
        /// <summary>
        /// A null row falls back to key 0; the loaded entity is cloned, so the edit view model
        /// works on a copy and not on the instance the store returned.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Gamme_Ristourne_List item)
        {
            Gamme_Ristourne itemDuplicate = (await DataAccessService.Current.Gamme_RistourneDataStore.GetViewItemAsync(item?.Identifiant ?? 0)).Clone();
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Gamme_RistourneEditItemViewModel(itemDuplicate), false));
        }
        /// <summary>
        /// Unlike duplicate, the loaded entity itself is given to the edit view model.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Gamme_Ristourne_List item)
        {
            Gamme_Ristourne itemUpdate = await DataAccessService.Current.Gamme_RistourneDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Gamme_RistourneEditItemViewModel(itemUpdate), false));
        }
        protected override async Task<bool?> DeleteAsync(Vue_Gamme_Ristourne_List item)
        {
            bool result = await DataAccessService.Current.Gamme_RistourneDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }
        /// <summary>
        /// Adds one label-to-count entry; with 3 linked RFAs the entry is "RFA(s)" = 3, and a null
        /// result from the store counts as 0.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Gamme_Ristourne_List item)
        {
            listAssociations.Add("RFA(s)", (await DataAccessService.Current.RFA_Gamme_RistourneDataStore.GetItemsRightAsync(item.Identifiant))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
