/*
 * Supplies the data and permission hooks that CrudPageViewModel calls for a page of
 * Vue_Contaminant_List rows. All data goes through DataAccessService.Current.ContaminantDataStore,
 * and the class keeps no fields. Rows are keyed by Identifiant, which is passed back to the store
 * to fetch, duplicate, edit or delete. Add, duplicate and edit return a LazyViewModel whose
 * factory builds ContaminantEditItemViewModel with null, a Clone() result or a fetched item
 * respectively. Unlike the other settings pages, its delete check adds no counts.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SelvoFen.Entities;
using SelvoFen.Constants;
using SelvoFen.Strings.Enums;
using SelvoFen.App.Services;
using System.Threading;
using SelvoFen.Entities_Lists;
using System.Threading.Tasks;

using SelvoFen.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    ///<summary>
    ///Gestion de l'ObservableEntity : Contaminant
    ///</summary>
    public class ContaminantsPageViewModel : CrudPageViewModel<Vue_Contaminant_List>
    {
        #region DataGrid
        /// <summary>
        /// Returns a delegate that reads the long Identifiant of a row, the key that the store
        /// calls below take.
        /// </summary>
        public override Func<Vue_Contaminant_List, long> FuncToGetIdentifier()
        {
           return((x) => x.Identifiant);
        }
        /// <summary>
        /// The delegate awaits GetViewItemAsync for one identifier and returns the item typed as
        /// object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
           return (async (x) => await DataAccessService.Current.ContaminantDataStore.GetViewItemAsync(x));
        }



        #endregion
        #region Accès Sécurité
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.ContraintesSecuriteCapture_Alerte_Contaminant_Ajouter;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.ContraintesSecuriteCapture_Alerte_Contaminant_Editer;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.ContraintesSecuriteCapture_Alerte_Contaminant_Supprimer;
        }

        #endregion
        /// <summary>
        /// Gestion de l'ObservableEntity : Contaminant
        /// </summary>
        public ContaminantsPageViewModel() : base(ResourceKeys.ContaminantsPageViewModel)
        {
            EndConstructor();
        }


        #region designPattern
        protected override async Task<IEnumerable<Vue_Contaminant_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.ContaminantDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// Nothing is built here: the lambda constructs ContaminantEditItemViewModel with null only
        /// when the factory is invoked.
        /// </summary>
        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
           () =>
           {

               return new ViewModels.Items.ContaminantEditItemViewModel(null);
           }));
        }


        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Contaminant_List item)
        {
            // A null row falls back to identifier 0, so the store is queried with 0.
            var toClone = await DataAccessService.Current.ContaminantDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The Clone() result is taken before the factory is created, so the factory captures
            // it and not the fetched object.
            var itemDuplicate = toClone.Clone();
            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
                () => new ViewModels.Items.ContaminantEditItemViewModel(itemDuplicate)));
        }
    

        protected override async Task<Base.LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Contaminant_List item)
        {
            // The fetched item itself, not a Clone() result, is captured for editing. A null row
            // again queries identifier 0.
            var itemUpdate = await DataAccessService.Current.ContaminantDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            return await Task.FromResult<Base.LazyViewModel<ObservableEditItemViewModel>>(
                new Base.LazyViewModel<ObservableEditItemViewModel>(
                () => new ViewModels.Items.ContaminantEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Contaminant_List item)
        {
            // Reads item.Identifiant directly, so item must be non-null, and returns the store's
            // nullable result as is.
            var x = await DataAccessService.Current.ContaminantDataStore.DeleteEntityAsync(item.Identifiant);
            return x;
        }

        /// <summary>
        /// Awaits nothing, so the returned task is already complete and carries the caller's
        /// dictionary unchanged.
        /// </summary>
        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Contaminant_List item)
        {
            //Pas d'association pour l'instant
            return listAssociations;
        }
        #endregion
    }
}
