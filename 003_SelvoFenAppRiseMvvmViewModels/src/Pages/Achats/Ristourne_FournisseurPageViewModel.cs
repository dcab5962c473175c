/*
 * Connects the supplier rebate list page to the Ristourne_Fournisseur data store through the
 * overrides the CRUD page base calls: identifier lookup, security keys, row loading, and creating,
 * duplicating, editing or deleting a rebate. Edit and duplicate both fetch the row again by
 * identifier and hand the result to a Ristourne_FournisseurEditItemViewModel built inside a
 * LazyViewModel factory. The page shows a single colour legend.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System.Windows.Media;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Ristourne_FournisseurPageViewModel : CrudPageViewModel<Vue_Ristourne_Fournisseur_List>
    {

        public override Func<Vue_Ristourne_Fournisseur_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Ristourne_FournisseurDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Ristourne_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Ristourne_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Ristourne_Delete;

        /// <summary>
        /// Passes only the resource key to the base, then finishes with EndConstructor.
        /// </summary>
        public Ristourne_FournisseurPageViewModel() : base(ResourceKeys.Ristourne_MVVM)
        {
            EndConstructor();
        }


        #region Legendes

        /// <summary>
        /// Adds one legend entry, labelled 'Dépassée' and drawn with the tomato brush.
        /// </summary>
        public async override void SetLegende()
        {
            AddLegende("Dépassée", Brushes.Tomato);
        }
        #endregion


        /// <summary>
        /// Returns every rebate row from the store, with no filtering or changes.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Ristourne_Fournisseur_List>> GetAllItemsAsync(System.Threading.CancellationToken cts) =>
            await DataAccessService.Current.Ristourne_FournisseurDataStore.GetViewItemsAsync();

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(()=> new Ristourne_FournisseurEditItemViewModel()));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Ristourne_Fournisseur_List item)
        {
            // A null item falls back to identifier 0 for the store lookup.
            Vue_Ristourne_Fournisseur_List newcurrentitemVue = await DataAccessService.Current.Ristourne_FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Duplicating copies the whole fetched row with Cloner.Clone, skipping no properties,
            // and hands the copy to a new editor as a Ristourne_Fournisseur.
            Ristourne_Fournisseur itemDuplicate = Cloner.Clone(newcurrentitemVue);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Ristourne_FournisseurEditItemViewModel(itemDuplicate)
            ));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Ristourne_Fournisseur_List item)
        {
            Vue_Ristourne_Fournisseur_List newcurrentitemVue = await DataAccessService.Current.Ristourne_FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Edit does not clone: the fetched row itself is handed to the editor as a
            // Ristourne_Fournisseur.
            Ristourne_Fournisseur itemUpdate = newcurrentitemVue;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Ristourne_FournisseurEditItemViewModel(itemUpdate)
            ));
        }

        /// <summary>
        /// Returns the store's boolean delete result as it is, never null.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Ristourne_Fournisseur_List item)
        {bool newbool = await DataAccessService.Current.Ristourne_FournisseurDataStore.DeleteEntityAsync(item.Identifiant);
            return newbool;
        }
    }
}
