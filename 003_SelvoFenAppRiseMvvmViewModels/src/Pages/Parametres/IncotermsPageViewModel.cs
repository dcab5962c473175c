/*
 * Provides the list page for incoterm records, with DataAccessService.Current.IncotermDataStore as
 * the only data source. It keys rows by Identifiant, returns the create, modify and delete
 * permission keys, and builds edit view models for add, duplicate and edit. Duplicate and edit
 * await the full view item, then return a LazyViewModel whose delegate constructs the edit view
 * model later. Before a delete, it tallies the purchase contracts and suppliers that use the row.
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
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class IncotermsPageViewModel : CrudPageViewModel<Vue_Incoterm_List>
    {
        /// <summary>
        /// This long identifier is what the view-item accessor and DeleteAsync receive.
        /// </summary>
        public override Func<Vue_Incoterm_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Returns the awaited view item as object, so callers need not know its concrete type.
            return async (x) => await DataAccessService.Current.IncotermDataStore.GetViewItemAsync(x);
        }

        /// <summary>
        /// This method and the edit and delete key methods always return a key, never null.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Incoterm_Creer;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Incoterm_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Incoterm_Supprimer;
        }

        public IncotermsPageViewModel() : base(ResourceKeys.Incoterm_Nom)
        {
            // EndConstructor follows the base constructor call that passes the incoterm name
            // resource key.
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Incoterm_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.IncotermDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The returned task is already complete and holds only a factory; the blank
            // IncotermEditItemViewModel is not built here.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new IncotermEditItemViewModel();
                }
            ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Incoterm_List item)
        {
            // A missing row is sent as id 0 (null, then ?? 0). This await finishes before the
            // factory is created.
            var itemLoaded = await DataAccessService.Current.IncotermDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The factory below closes over this clone, so the duplicate never receives itemLoaded
            // itself.
            var itemDuplicate = Cloner.Clone(itemLoaded);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new IncotermEditItemViewModel(itemDuplicate);
                }
            ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Incoterm_List item)
        {
            var itemLoaded = await DataAccessService.Current.IncotermDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // A plain alias: the edit view model works on the exact instance loaded here.
            var itemUpdate = itemLoaded;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new IncotermEditItemViewModel(itemUpdate);
                }
            ));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Incoterm_List item)
        {
            // item is dereferenced with no null handling, so callers must pass a row. The
            // datastore's bool? is returned as is.
            var result = await DataAccessService.Current.IncotermDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Incoterm_List item)
        {
            // Each count is awaited in turn, and null becomes 0. Because Add rejects existing
            // keys, neither label may already be present. For example, 4 contracts and 1 supplier
            // yield {"Contrat(s) Achat": 4, "Fournisseur(s)": 1}.
            listAssociations.Add("Contrat(s) Achat", (await DataAccessService.Current.IncotermDataStore.GetContrat_AchatsAsync(item))?.Count() ?? 0);
            listAssociations.Add("Fournisseur(s)", (await DataAccessService.Current.IncotermDataStore.GetFournisseursAsync(item))?.Count() ?? 0);
            // Hands back the same dictionary it was given.
            return listAssociations;
        }
    }
}
