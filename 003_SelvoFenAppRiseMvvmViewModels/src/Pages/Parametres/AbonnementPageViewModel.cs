/*
 * Plugs the Abonnement data store into the generic CrudPageViewModel page by supplying the
 * overrides it declares: how to read a row's key, load one or all view items, pick the add, edit
 * and delete security keys, build edit view models and delete a row. It keeps no fields, and each
 * call reaches the store through DataAccessService.Current.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
	public class AbonnementPageViewModel : CrudPageViewModel<Vue_Abonnement_List>
    {
        #region Constructors
        public AbonnementPageViewModel()
            :base(ResourceKeys.Abonnement)
        {
            // EndConstructor is the last step, run after the base constructor has received the
            // Abonnement resource key.
            EndConstructor();
        }
        #endregion Constructors
        
        #region Specific Abstracts methods
        public override Func<Vue_Abonnement_List, long> FuncToGetIdentifier() =>
            (x) => x.Identifiant;
       
        /// <summary>
        /// Returns the loaded item typed as object, so the caller can use it without knowing
        /// Vue_Abonnement_List.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() =>
            async (x) => await DataAccessService.Current.AbonnementDataStore.GetViewItemAsync(x);
        
        #region Securities
        public override SecurityKeys? GetSecurityKey_Add() =>
            SecurityKeys.AbonnementCreer;

        public override SecurityKeys? GetSecurityKey_Edit() =>
            SecurityKeys.AbonnementModifier;

        public override SecurityKeys? GetSecurityKey_Delete() =>
            SecurityKeys.AbonnementSupprimer;
        #endregion

        #region CRUD
        /// <summary>
        /// Rows with IsProvision true are dropped after the store returns them: 5 rows of which 2
        /// are provisions leave 3 in the list.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Abonnement_List>> GetAllItemsAsync(CancellationToken cts) =>
             (await DataAccessService.Current.AbonnementDataStore.GetViewItemsAsync()).Where(a => !a.IsProvision);

        /// <summary>
        /// The edit view model gets null because no existing row backs a new item, and it is built
        /// by the factory delegate given to LazyViewModel rather than here.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(
                new LazyViewModel<ObservableEditItemViewModel>(
                    () => new AbonnementEditItemViewModel(null),
                    false
                )
            );

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Abonnement_List item)
        {
            // The full item is reloaded from the store instead of taken from the list row, and a
            // null row asks for identifier 0.
            Vue_Abonnement_List vueAbonnement = await DataAccessService.Current.AbonnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The edit view model gets what Cloner.Clone returns, whereas EditAsync passes the
            // loaded instance itself.
            var itemDuplicate = Cloner.Clone(vueAbonnement);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                    () => new AbonnementEditItemViewModel(itemDuplicate),
                    false
                )
            );
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Abonnement_List item)
        {
            var vueAbonnement = await DataAccessService.Current.AbonnementDataStore.GetViewItemAsync(item?.Identifiant ?? 0); 
            var itemUpdate = vueAbonnement; 
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                    () => new AbonnementEditItemViewModel(itemUpdate),
                    false
                )
            );
        }
        
        protected override async Task<bool?> DeleteAsync(Vue_Abonnement_List item) =>
            await DataAccessService.Current.AbonnementDataStore.DeleteEntityAsync(item.Identifiant);

        /// <summary>
        /// Returns the incoming association counts unchanged and ignores item.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Abonnement_List item) =>
            listAssociations;
        
        #endregion CRUD
        #endregion
    }
}
