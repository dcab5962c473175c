/*
 * Connects the generic CRUD page base to the Amelioration_Continue data store through overrides.
 * They load the list rows, fetch a full record by its Identifiant, and name the security keys that
 * enable the add, edit and delete buttons. They also build the edit view model for add, duplicate
 * and edit. Add hands the editor null, duplicate hands it a clone of the stored record, and edit
 * hands it the stored record as fetched.
 */
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Reports;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
// ReSharper disable All

#region RaltaLor
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class Ameliorations_ContinuePageViewModel : CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Amelioration_Continue_List>
    {
        /// <summary>
        /// Rows are keyed by their Identifiant, the same long value passed to the lookup returned
        /// below.
        /// </summary>
        public override Func<SelvoFen.Entities_Lists.Vue_Amelioration_Continue_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Wraps the store lookup so it can be called with a bare identifier; the record comes back
        /// typed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.Amelioration_ContinueDataStore.GetViewItemAsync(x);
        }

        /// <summary>
        /// Each button has its own key, so add, edit and delete rights can differ for the same
        /// user.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Amelioration_Continue_AddButton_Enabled;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Amelioration_Continue_EditButton_Enabled;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Amelioration_Continue_DeleteButton_Enabled;
        }

        public Ameliorations_ContinuePageViewModel() : base(SelvoFen.Strings.Enums.ResourceKeys.Amelioration_Continue)
        {
            EndConstructor();
        }

        /// <summary>
        /// Two fixed legend entries pair a status label with the brush shown for it.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Clos", Brushes.LightGreen);
            AddLegende("Stand By", Brushes.LightBlue);
        }

        /// <summary>
        /// Every row is loaded in one store call.
        /// </summary>
        protected override async Task<IEnumerable<SelvoFen.Entities_Lists.Vue_Amelioration_Continue_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.Amelioration_ContinueDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// A null record gives the editor a blank item; the lazy wrapper delays building the editor
        /// until its factory runs.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Amelioration_ContinueEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(SelvoFen.Entities_Lists.Vue_Amelioration_Continue_List item)
        {
            // A null row falls back to identifier 0, and whatever the store returns for 0 is what
            // gets cloned.
            var toBeDuplicate = await DataAccessService.Current.Amelioration_ContinueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The editor receives a copy, so changes made while duplicating are not made on the
            // fetched instance.
            var itemDuplicate = Cloner.Clone(toBeDuplicate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Amelioration_ContinueEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(SelvoFen.Entities_Lists.Vue_Amelioration_Continue_List item)
        {
            var toBeUpdated = await DataAccessService.Current.Amelioration_ContinueDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike duplicate, no clone is made: the editor works on the fetched instance itself.
            var itemUpdate = toBeUpdated;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Amelioration_ContinueEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(SelvoFen.Entities_Lists.Vue_Amelioration_Continue_List item)
        {
            // The store's answer is returned unchanged, including null.
            var successfullyDeleted = await DataAccessService.Current.Amelioration_ContinueDataStore.DeleteEntityAsync(item.Identifiant);
            return successfullyDeleted;
        }

    }
}
#endregion
