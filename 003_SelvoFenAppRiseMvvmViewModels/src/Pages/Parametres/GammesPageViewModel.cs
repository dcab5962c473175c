/*
 * Drives the list page for gamme records, and every read and delete goes to
 * DataAccessService.Current.GammeDataStore. It maps each row to its Identifiant, names the create,
 * modify and delete permission keys, and produces edit view models for add, duplicate and edit.
 * For duplicate and edit, the full view item is fetched first. The edit view model is built only
 * when the LazyViewModel's delegate runs. Before a delete, it counts the articles linked to the
 * row.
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
    public class GammesPageViewModel : CrudPageViewModel<Vue_Gamme_List>
    {
        public override Func<Vue_Gamme_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.GammeDataStore.GetViewItemAsync(x);
        }

        /// <summary>
        /// The nullable return type allows no key, but each of the three key methods here returns a
        /// concrete key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Gamme_Creer;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Gamme_Modifier;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Gamme_Supprimer;
        }

        public GammesPageViewModel() : base(ResourceKeys.Gamme_Nom)
        {
            // Called after the base constructor has taken the gamme name resource key.
            EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Gamme_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.GammeDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Task.FromResult completes at once, and the GammeEditItemViewModel is created only
            // when the stored delegate is invoked.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new GammeEditItemViewModel();
                }
            ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Gamme_List item)
        {
            // With item null, ?? 0 yields identifier 0, and that id is still sent to
            // GetViewItemAsync.
            var itemLoaded = await DataAccessService.Current.GammeDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The duplicate's edit view model gets the Cloner.Clone result, not itemLoaded.
            var itemDuplicate = Cloner.Clone(itemLoaded);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new GammeEditItemViewModel(itemDuplicate);
                }
            ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Gamme_List item)
        {
            var itemLoaded = await DataAccessService.Current.GammeDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Same reference as itemLoaded, so edits act on the object the datastore returned.
            var itemUpdate = itemLoaded;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(
                () =>
                {
                    return new GammeEditItemViewModel(itemUpdate);
                }
            ));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Gamme_List item)
        {
            // item must not be null here. The datastore's nullable bool is passed back unchanged.
            var result = await DataAccessService.Current.GammeDataStore.DeleteEntityAsync(item.Identifiant);
            return result;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Gamme_List item)
        {
            // A null articles result counts as 0; otherwise Count() enumerates it, so 5 articles
            // add "Article(s)" with 5. Add throws if that key is already in the dictionary.
            listAssociations.Add("Article(s)", (await DataAccessService.Current.GammeDataStore.GetArticlesAsync(item))?.Count() ?? 0);
            // The caller's own dictionary instance is returned, with the entry added.
            return listAssociations;
        }
    }
}
