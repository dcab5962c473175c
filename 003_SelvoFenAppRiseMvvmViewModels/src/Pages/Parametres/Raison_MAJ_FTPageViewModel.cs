/*
 * Provides the CRUD list page for Vue_Raison_MAJ_FT_List rows by overriding the hooks of
 * CrudPageViewModel, with every data operation going through
 * DataAccessService.Current.Raison_MAJ_FTDataStore. Rows are loaded as a whole set. Add, edit and
 * duplicate each return a LazyViewModel that builds a Raison_MAJ_FTEditItemViewModel only from its
 * factory lambda. Delete goes by the row's Identifiant, and the pre-delete association check
 * reports nothing extra for this type.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Raison_MAJ_FTPageViewModel : CrudPageViewModel<Vue_Raison_MAJ_FT_List>
    {
        /// <summary>
        /// Each list row is keyed by its long Identifiant, the same value the edit, duplicate and
        /// delete overrides send to the data store.
        /// </summary>
        public override Func<Vue_Raison_MAJ_FT_List, long> FuncToGetIdentifier() =>
            new(x => x.Identifiant);

        /// <summary>
        /// Gives the caller a lookup from an identifier to the store's view item, typed as object
        /// so the base class can use it without knowing Raison_MAJ_FT.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => new(async (x) => await DataAccessService.Current.Raison_MAJ_FTDataStore.GetViewItemAsync(x));

        public override SecurityKeys? GetSecurityKey_Add() 
            => SecurityKeys.Raison_MAJ_FTPage_AddButton;

        public override SecurityKeys? GetSecurityKey_Edit() 
            => SecurityKeys.Raison_MAJ_FTPage_EditButton;

        public override SecurityKeys? GetSecurityKey_Delete() 
            => SecurityKeys.Raison_MAJ_FTPage_DeleteButton;

        public Raison_MAJ_FTPageViewModel() : base(ResourceKeys.Ecran_Raison_MAJ_FTPage_Title)
        {
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Raison_MAJ_FT_List>> GetAllItemsAsync(CancellationToken cts) =>
            await DataAccessService.Current.Raison_MAJ_FTDataStore.GetViewItemsAsync();

        /// <summary>
        /// The edit view model gets null in place of an existing entity; the null-forgiving
        /// operator only silences the nullable warning.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Raison_MAJ_FTEditItemViewModel(null!)));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Raison_MAJ_FT_List item)
        {
            // A null row falls back to identifier 0, so the store is still queried instead of the
            // method throwing here.
            var itemToEdit = await DataAccessService.Current.Raison_MAJ_FTDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // Duplicate passes whatever Cloner.Clone returns rather than the fetched object, which
            // is the one difference from EditAsync below.
            Raison_MAJ_FT itemDuplicate = Cloner.Clone(itemToEdit);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Raison_MAJ_FTEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Raison_MAJ_FT_List item)
        {
            var itemToEdit = await DataAccessService.Current.Raison_MAJ_FTDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            
            // Unlike DuplicateAsync, the fetched entity itself goes to the edit view model.
            Raison_MAJ_FT itemUpdate = itemToEdit;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Raison_MAJ_FTEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// The row is dereferenced directly, so it must not be null here, unlike in Edit and
        /// Duplicate.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Raison_MAJ_FT_List item) =>
            await DataAccessService.Current.Raison_MAJ_FTDataStore.DeleteEntityAsync(item.Identifiant);

        /// <summary>
        /// Returns the incoming dictionary unchanged, so no association counts are added for this
        /// entity type.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Raison_MAJ_FT_List item) =>
            await Task.FromResult(listAssociations);
    }
}
