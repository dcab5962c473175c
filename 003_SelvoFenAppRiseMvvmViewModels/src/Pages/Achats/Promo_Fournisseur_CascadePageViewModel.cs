/*
 * Drives the CRUD page for supplier promotion cascades on top of CrudPageViewModel, typed by the
 * Vue_Promo_Fournisseur_Cascade_List row. The overrides at the top supply the row identifier, a
 * fetch of one row by identifier, and the TableReduction_Prix_Fournisseur security keys for add,
 * edit and delete. SetLegende registers one legend entry. Rows are loaded in full from
 * Promo_Fournisseur_CascadeDataStore. Add, duplicate and edit return a LazyViewModel whose factory
 * builds a Promo_Fournisseur_CascadeEditItemViewModel, and delete goes to the store by identifier.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using ReactiveUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Promo_Fournisseur_CascadePageViewModel : CrudPageViewModel<Vue_Promo_Fournisseur_Cascade_List>
    {

      	#region Accès aux propriétés abstraites

        /// <summary>
        /// Rows are keyed by their Identifiant.
        /// </summary>
        public override Func<Vue_Promo_Fournisseur_Cascade_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        
        /// <summary>
        /// The fetched row comes back as dynamic, so its members are resolved at run time.
        /// </summary>
        public override Func<long, Task<dynamic>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.GetViewItemAsync(x);
        }


        /// <summary>
        /// Add, edit and delete each use a TableReduction_Prix_Fournisseur key, not keys named
        /// after the cascade table.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.TableReduction_Prix_Fournisseur_Ajouter;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.TableReduction_Prix_Fournisseur_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.TableReduction_Prix_Fournisseur_Supprimer;
        }

		#endregion


        /// <summary>
        /// The resource key is handed to the base as the page label.
        /// </summary>
        public Promo_Fournisseur_CascadePageViewModel()
          : base(Strings.Enums.ResourceKeys.Libelle_Table_Promo_Fournisseur_Cascade)
        {
          EndConstructor();
        }

        /// <summary>
        /// The method is async void but contains no await, so it runs synchronously and the caller
        /// gets no task to await.
        /// </summary>
        public override async void SetLegende()
        {
          // This is the only legend entry: the label "Dépassée" drawn with the Tomato brush.
          AddLegende("Dépassée", Brushes.Tomato);
        }
        
        #region Chargement items

        /// <summary>
        /// All rows are requested with no filter.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Promo_Fournisseur_Cascade_List>> GetAllItemsAsync(CancellationToken cts)
        {
          return await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.GetViewItemsAsync();
        }

        #endregion
    
        #region AddOrDuplicateOrEditItemAsync
        /// <summary>
        /// No row is fetched for a new item. The factory builds an empty edit view model.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Promo_Fournisseur_CascadeEditItemViewModel()));
        }
        
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Promo_Fournisseur_Cascade_List item)
        {
            // A null item gives identifier 0, and that value is still sent to the store.
            var itemDepuisBase = await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // Duplicate passes the result of Clone() to the edit view model. Edit passes the
            // fetched row itself.
            var itemDuplicate = itemDepuisBase.Clone();

            // Task.FromResult wraps a value that is already available, so this await completes at
            // once.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Promo_Fournisseur_CascadeEditItemViewModel(itemDuplicate)));
        }
        
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Promo_Fournisseur_Cascade_List item)
        {
            var itemDepuisBase = await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The fetched row is used as-is for editing.
            var itemUpdate = itemDepuisBase;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Promo_Fournisseur_CascadeEditItemViewModel(itemUpdate)));
        }
        #endregion
    
        #region DeleteAsync

        /// <summary>
        /// The store's nullable result is returned as it is.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Promo_Fournisseur_Cascade_List item)
        {
            var result = await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        #endregion
    }
}
