/*
 * Gives the generic CRUD page its training-state behaviour: list loading, single-row lookup,
 * security keys, edit view model creation, deletion, and counting linked formations before a
 * delete. Each operation calls DataAccessService.Current.Etat_FormationDataStore. The add,
 * duplicate and edit paths return a LazyViewModel around a factory for
 * Etat_FormationEditItemViewModel. Duplicate hands over a clone of the refetched row, and edit
 * hands over the refetched row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Strings.Enums;
using ReactiveUI;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    using Helpers = SelvoFen.Helpers;
    /// <summary>
    /// Works on Vue_Etat_Formation_List rows and assigns them to Etat_Formation where an edit view
    /// model needs an entity.
    /// </summary>
    public class Etat_FormationsPageViewModel : CrudPageViewModel<Vue_Etat_Formation_List>
    {
        #region 1. Champs

        #endregion

        #region 2. Constructeurs
        public Etat_FormationsPageViewModel()
            : base(resourceKeyTitle: ResourceKeys.Etat_Formations)
        {
            EndConstructor();
        }
        #endregion

        #region 6. Propriétés virtuelles
        public override Func<Vue_Etat_Formation_List, long> FuncToGetIdentifier()
            => x => x.Identifiant;

        /// <summary>
        /// Fetches a row by identifier and returns it as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
            => async x => { return await DataAccessService.Current.Etat_FormationDataStore.GetViewItemAsync(x); };

        public override SecurityKeys? GetSecurityKey_Add()
            => SecurityKeys.Etat_Formation_Ajouter;

        public override SecurityKeys? GetSecurityKey_Edit()
            => SecurityKeys.Etat_Formation_Editer;

        public override SecurityKeys? GetSecurityKey_Delete()
            => SecurityKeys.Etat_Formation_Supprimer;
        #endregion

        #region 9 TRAITEMENTS      
        protected override async Task<IEnumerable<Vue_Etat_Formation_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Etat_FormationDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Etat_FormationEditItemViewModel(), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Etat_Formation_List item)
        {
            // If item is null, identifier 0 is requested; otherwise the row is read again rather
            // than taken from the list.
            Vue_Etat_Formation_List itemToDuplicate = await DataAccessService.Current.Etat_FormationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The copy is made eagerly, before the lambda is built, so the lambda only wraps an
            // Etat_Formation that already exists.
            Etat_Formation itemDuplicate = Helpers.Cloner.Clone(itemToDuplicate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Etat_FormationEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Etat_Formation_List item)
        {
            Vue_Etat_Formation_List itemToUpdate = await DataAccessService.Current.Etat_FormationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // No clone here: the fetched row is assigned to Etat_Formation and captured as is.
            Etat_Formation itemUpdate = itemToUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Etat_FormationEditItemViewModel(itemUpdate), false));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Etat_Formation_List item)
        {
            // item must not be null because Identifiant is read directly.
            bool result = await DataAccessService.Current.Etat_FormationDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Etat_Formation_List item)
        {
            // Records the number of linked formations, or 0 when the store returns null; a
            // duplicate key makes Add throw.
            listAssociations.Add("Formations", (await DataAccessService.Current.Etat_FormationDataStore.GetFormationsAsync(item))?.Count() ?? 0);

            return listAssociations;
        }
        #endregion
    }
}
