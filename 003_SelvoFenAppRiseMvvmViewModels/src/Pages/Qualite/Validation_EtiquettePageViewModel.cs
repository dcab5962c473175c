/*
 * Connects the generic CRUD page base to the Validation_Etiquette data store. The overrides supply
 * the row key, the full-record lookup, the list load and the security keys for the add, edit and
 * delete buttons. They also build the editor for each action: a blank record for add, a clone of
 * the stored record for duplicate, and the stored record itself for edit. Delete passes the row's
 * identifier to the store and returns its result.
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
// ReSharper disable All

#region RaltaLor
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class Validation_EtiquettePageViewModel : CrudPageViewModel<SelvoFen.Entities_Lists.Vue_Validation_Etiquette_List>
    {
        /// <summary>
        /// The key is Identifiant, matching the value the lookup below expects.
        /// </summary>
        public override Func<SelvoFen.Entities_Lists.Vue_Validation_Etiquette_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// The lookup's result is typed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.Validation_EtiquetteDataStore.GetViewItemAsync(x);
        }

        /// <summary>
        /// Add, edit and delete are gated by separate keys.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Validation_Etiquette_AddButton_Enabled;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Validation_Etiquette_EditButton_Enabled;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Validation_Etiquette_DeleteButton_Enabled;
        }

        public Validation_EtiquettePageViewModel() : base(SelvoFen.Strings.Enums.ResourceKeys.Validation_Etiquette)
        {
            EndConstructor();
        }

        /// <summary>
        /// All rows come from a single store call.
        /// </summary>
        protected override async Task<IEnumerable<SelvoFen.Entities_Lists.Vue_Validation_Etiquette_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.Validation_EtiquetteDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passing null gives the editor an empty record; the editor is only built when the
            // lazy factory runs.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Validation_EtiquetteEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(SelvoFen.Entities_Lists.Vue_Validation_Etiquette_List item)
        {
            // A null row falls back to identifier 0 before the store lookup.
            var toBeDuplicate = await DataAccessService.Current.Validation_EtiquetteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Cloning keeps edits made to the duplicate off the fetched instance.
            var itemDuplicate = Cloner.Clone(toBeDuplicate);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Validation_EtiquetteEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(SelvoFen.Entities_Lists.Vue_Validation_Etiquette_List item)
        {
            var toBeUpdated = await DataAccessService.Current.Validation_EtiquetteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The fetched instance is handed over as is, without a copy.
            var itemUpdate = toBeUpdated;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Validation_EtiquetteEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(SelvoFen.Entities_Lists.Vue_Validation_Etiquette_List item)
        {
            // The store's result, null included, is passed straight back.
            var successfullyDeleted = await DataAccessService.Current.Validation_EtiquetteDataStore.DeleteEntityAsync(item.Identifiant);
            return successfullyDeleted;
        }

    }
}
#endregion
