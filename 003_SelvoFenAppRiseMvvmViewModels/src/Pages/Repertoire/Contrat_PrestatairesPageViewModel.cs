/*
 * Lists service-provider contract rows from Contrat_PrestataireDataStore and supplies the CRUD
 * page base with its hooks: the row key, a single-row loader, three security keys, a legend entry,
 * and editors for add, duplicate and edit. Each editor is returned inside a LazyViewModel whose
 * lambda builds a Contrat_PrestataireEditItemViewModel. Duplicate and edit first re-read the row
 * by Identifiant, while add passes null. Deletion goes straight to the data store by Identifiant.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire
{
    public class Contrat_PrestatairesPageViewModel : CrudPageViewModel<Vue_Contrat_Prestataire_List>
    {
        /// <summary>
        /// Rows are keyed by Identifiant, the same value that the loader, duplicate, edit and
        /// delete pass to the data store.
        /// </summary>
        public override Func<Vue_Contrat_Prestataire_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Loads one row by identifier and returns the awaited view row typed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.Contrat_PrestataireDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add() { return SecurityKeys.ApplicationPage_Contrat_Prestataire_Ajouter; }
        public override SecurityKeys? GetSecurityKey_Edit() { return SecurityKeys.ApplicationPage_Contrat_Prestataire_Modifier; }
        public override SecurityKeys? GetSecurityKey_Delete() { return SecurityKeys.ApplicationPage_Contrat_Prestataire_Supprimer; }

        public Contrat_PrestatairesPageViewModel() : base(ResourceKeys.Contrat_Prestataire_Nom_Long)
        {
            EndConstructor();
        }

        public override async void SetLegende()
        {
            AddLegende("Clos", Brushes.LightGreen);
        }

        protected override async Task<IEnumerable<Vue_Contrat_Prestataire_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Contrat_PrestataireDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The editor is built inside a lambda, so its constructor runs only when that factory
            // is invoked, not when AddAsync returns.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Contrat_PrestataireEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Contrat_Prestataire_List item)
        {
            // A null item becomes identifier 0 through the ?? fallback.
            Vue_Contrat_Prestataire_List vueItemDuplicate = await DataAccessService.Current.Contrat_PrestataireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The editor receives the Contrat_Prestataire produced by Cloner.Clone from the
            // freshly read row, not the row that was passed in.
            Contrat_Prestataire itemDuplicate = Cloner.Clone(vueItemDuplicate);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Contrat_PrestataireEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Contrat_Prestataire_List item)
        {
            Vue_Contrat_Prestataire_List vueItemUpdate = await DataAccessService.Current.Contrat_PrestataireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // Like DuplicateAsync this re-reads the row by Identifiant, but it hands the row to
            // the editor by plain assignment to Contrat_Prestataire instead of going through
            // Cloner.
            Contrat_Prestataire itemUpdate = vueItemUpdate;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Contrat_PrestataireEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Contrat_Prestataire_List item)
        {
            // item must be non-null here, because Identifiant is read without the ?. guard that
            // duplicate and edit use; the data store's boolean is returned as it is.
            bool result = await DataAccessService.Current.Contrat_PrestataireDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Contrat_Prestataire_List item)
        {
            // The association counts are returned unchanged, so this page adds no blocking
            // associations of its own.
            return listAssociations;
        }
    }
}
