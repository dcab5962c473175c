/*
 * Connects the dollar-envelope list page to the generic CRUD page base by overriding its hooks:
 * the row identifier selector, the add/edit/delete security keys, and calls to
 * Enveloppe_DollarDataStore that load the list and single items. Add, duplicate and edit each
 * return a LazyViewModel that wraps a factory for Enveloppe_DollarEditItemViewModel. Add passes no
 * entity, duplicate passes a clone of the fetched entity, and edit passes the fetched entity
 * itself. Delete sends the row identifier to the datastore. A separate hook counts the dollar
 * reservations and supplier invoices linked to the row.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.Constants;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion
{
    /// <summary>
    ///     <para>ViewModel for the Enveloppe_DollarsPage.</para>
    /// </summary>
    public class Enveloppe_DollarsPageViewModel : CrudPageViewModel<Vue_Enveloppe_Dollar_List>
    {
        /// <summary>
        ///     <para>Func to get the identifier.</para>
        /// </summary>
        public override System.Func<Vue_Enveloppe_Dollar_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        /// <summary>
        ///     <para>Access from Datastore to GetViewAsync.</para>
        /// </summary>
        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await App.Services.DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemAsync(x);

        /// <summary>
        ///     <para>GetSecurityKey_Add.</para>
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Enveloppe_DollarAdd;

        /// <summary>
        ///     <para>GetSecurityKey_Edit.</para>
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Enveloppe_DollarEdit;

        /// <summary>
        ///     <para>GetSecurityKey_Delete.</para>
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Enveloppe_DollarDelete;


        /// <summary>
        ///     <para>Class constructor.</para>
        /// </summary>
        public Enveloppe_DollarsPageViewModel()
            : base(resourceKeyTitle: ResourceKeys.Enveloppes_Dollar)
        {
            EndConstructor();
        }

        /// <summary>
        ///     <para>Get all items.</para>
        /// </summary>
        protected override async Task<IEnumerable<Vue_Enveloppe_Dollar_List>> GetAllItemsAsync(CancellationToken cts) => await App.Services.DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemsAsync();

        /// <summary>
        ///     <para>OnAdd.</para>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Task.FromResult wraps a value that is already built, and the editor is created only
            // when the LazyViewModel runs the lambda. Here the editor gets null instead of an
            // entity, unlike in duplicate and edit.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                    () => new Enveloppe_DollarEditItemViewModel(null), false));
        }

        /// <summary>
        ///     <para>OnDuplicate.</para>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Enveloppe_Dollar_List item)
        {
            //get item to duplicate
            var itemAEtendre = await App.Services.DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            //map item to duplicate
            Entities.Enveloppe_Dollar itemDuplicate = Cloner.Clone(itemAEtendre);

            // The editor receives the result of Cloner.Clone, not the object returned by
            // GetViewItemAsync. A null item is looked up with identifier 0.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
            () => new Enveloppe_DollarEditItemViewModel(itemDuplicate), false));
        }

        /// <summary>
        ///     <para>OnEdit.</para>
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Enveloppe_Dollar_List item)
        {
            //get item to update
            var itemAEtendre = await App.Services.DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            //map item to update
            Entities.Enveloppe_Dollar itemUpdate = itemAEtendre;

            // The editor receives the same instance that GetViewItemAsync returned, with no clone,
            // so edits act on that object. A null item is looked up with identifier 0.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () => new Enveloppe_DollarEditItemViewModel(itemUpdate), false));
        }

        /// <summary>
        ///     <para>OnDelete, need to ask first.</para>
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Enveloppe_Dollar_List item)
        {
            // The item must be non-null because Identifiant is read without the ?. used in edit
            // and duplicate. The datastore's nullable result is returned as is.
            bool? IsDeleted;

            //delete
            IsDeleted = await App.Services.DataAccessService.Current.Enveloppe_DollarDataStore.DeleteEntityAsync(item.Identifiant);

            return IsDeleted;
        }

        /// <summary>
        ///     <para>PossibiliteSuppressionAsync.</para>
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Enveloppe_Dollar_List item)
        {
            // Dictionary.Add throws if the key is already present, so the incoming dictionary must
            // not already hold these labels. A null result from the datastore counts as 0. For
            // example, 3 reservations and no invoices gives {"Reservation(s) Dollar": 3,
            // "Facture(s) Fournisseur": 0}.
            listAssociations.Add("Reservation(s) Dollar", (await App.Services.DataAccessService.Current.Enveloppe_DollarDataStore.GetReservation_DollarsAsync(item.Identifiant))?.Count() ?? 0);
            listAssociations.Add("Facture(s) Fournisseur", (await App.Services.DataAccessService.Current.Enveloppe_DollarDataStore.GetFacture_FournisseursAsync(item.Identifiant))?.Count() ?? 0);
            // The caller's dictionary is filled in place and returned as the same instance.
            return listAssociations;
        }
    }
}
