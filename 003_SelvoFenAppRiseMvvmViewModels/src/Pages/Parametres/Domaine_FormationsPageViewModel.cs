/*
 * Fills in the training-domain version of the generic CRUD page: list loading, reading by
 * identifier, security keys, edit view model creation, deletion, and a check of linked records
 * before a delete. All data access uses DataAccessService.Current.Domaine_FormationDataStore. Add,
 * duplicate and edit wrap a Domaine_FormationEditItemViewModel factory in a LazyViewModel.
 * Duplicate works on a clone of the refetched row, while edit works on the refetched row itself.
 * Only the linked formations are counted before a delete.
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
    /// Rows are Vue_Domaine_Formation_List view records, and the edit paths assign them to
    /// Domaine_Formation.
    /// </summary>
    public class Domaine_FormationsPageViewModel : CrudPageViewModel<Vue_Domaine_Formation_List>
    {
        #region 1. Champs

        #endregion

        #region 2. Constructeurs
        public Domaine_FormationsPageViewModel()
            : base(resourceKeyTitle: ResourceKeys.Domaine_Formations)
        {
            EndConstructor();
        }
        #endregion

        #region 6. Propriétés virtuelles
        public override Func<Vue_Domaine_Formation_List, long> FuncToGetIdentifier()
            => x => x.Identifiant;

        /// <summary>
        /// Looks up one row by identifier and returns it typed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
            => async x => { return await DataAccessService.Current.Domaine_FormationDataStore.GetViewItemAsync(x); };

        public override SecurityKeys? GetSecurityKey_Add()
            => SecurityKeys.Domaine_Formation_Ajouter;

        public override SecurityKeys? GetSecurityKey_Edit()
            => SecurityKeys.Domaine_Formation_Editer;

        public override SecurityKeys? GetSecurityKey_Delete()
            => SecurityKeys.Domaine_Formation_Supprimer;
        #endregion

        #region 9 TRAITEMENTS      
        protected override async Task<IEnumerable<Vue_Domaine_Formation_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Domaine_FormationDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Domaine_FormationEditItemViewModel(), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Domaine_Formation_List item)
        {
            // A null item is looked up as identifier 0, and the row is read fresh from the store.
            Vue_Domaine_Formation_List itemToDuplicate = await DataAccessService.Current.Domaine_FormationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The clone is made before the factory lambda exists, so the lambda captures a
            // finished Domaine_Formation copy.
            Domaine_Formation itemDuplicate = Helpers.Cloner.Clone(itemToDuplicate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Domaine_FormationEditItemViewModel(itemDuplicate), false));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Domaine_Formation_List item)
        {
            Vue_Domaine_Formation_List itemToUpdate = await DataAccessService.Current.Domaine_FormationDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Here the fetched row is assigned to Domaine_Formation with no Cloner call, unlike
            // duplicate.
            Domaine_Formation itemUpdate = itemToUpdate;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Domaine_FormationEditItemViewModel(itemUpdate), false));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Domaine_Formation_List item)
        {
            // Accessing item.Identifiant needs a non-null item.
            bool result = await DataAccessService.Current.Domaine_FormationDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Domaine_Formation_List item)
        {
            // A null formations result counts as 0; for example, three linked formations add
            // "Formations"=3. Add throws if the key is already present.
            listAssociations.Add("Formations", (await DataAccessService.Current.Domaine_FormationDataStore.GetFormationsAsync(item))?.Count() ?? 0);

            return listAssociations;
        }
        #endregion
    }
}
