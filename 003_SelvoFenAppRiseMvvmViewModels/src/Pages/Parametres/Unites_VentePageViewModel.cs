/*
 * Connects the generic CRUD page base to Unite_Vente records, with every read, delete and
 * dependency count going through DataAccessService.Current.Unite_VenteDataStore. The page lists
 * Vue_Unite_Vente_List rows keyed by Identifiant. Before an edit or a duplicate, the row is
 * reloaded by that key and then given to a Unite_VenteEditItemViewModel, as a Cloner.Clone copy
 * for duplicate and as the reloaded object for edit. Each edit view model is handed back inside a
 * LazyViewModel lambda.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using System.Collections.Generic;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class Unites_VentePageViewModel : CrudPageViewModel<Vue_Unite_Vente_List>
    {
        /// <summary>
        /// Identifiant is the row key, and the second function resolves a key into a single view
        /// row, returned as object.
        /// </summary>
        public override System.Func<Vue_Unite_Vente_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (x) => await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(x);

        /// <summary>
        /// These are fixed keys for add, edit and delete; although the type is nullable, none of
        /// them returns null.
        /// </summary>
        public override System.Nullable<SecurityKeys> GetSecurityKey_Add() { return SecurityKeys.Dropdown_PageUnites_Ajouter; }
        public override System.Nullable<SecurityKeys> GetSecurityKey_Edit() { return SecurityKeys.Dropdown_PageUnites_Modifier; }
        public override System.Nullable<SecurityKeys> GetSecurityKey_Delete() { return SecurityKeys.Dropdown_PageUnites_Supprimer; }

        public Unites_VentePageViewModel() : base(ResourceKeys.Unites_Title)
        {
            // Called once the base constructor has taken the title resource key, and nothing
            // follows it.
            this.EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Unite_Vente_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Unite_VenteDataStore.GetViewItemsAsync();

        /// <summary>
        /// Adding begins with an empty edit view model wrapped in an already-completed task. This
        /// call alone sets fromWeakBuffer to false.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Unite_VenteEditItemViewModel(), fromWeakBuffer: false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Unite_Vente_List item)
        {
            // If item is null the lookup uses key 0. Otherwise the current row is read from the
            // store instead of relying on the list instance.
            Vue_Unite_Vente_List it = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Duplicating gives the view model this clone, so it works on a copy and not on the
            // fetched row.
            Unite_Vente itemDuplicate = Cloner.Clone(it);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Unite_VenteEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Unite_Vente_List item)
        {
            Vue_Unite_Vente_List it = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // For edit, the fetched row goes straight to the view model, converted to Unite_Vente
            // by assignment.
            Unite_Vente itemUpdate = it;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Unite_VenteEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Unite_Vente_List item) => await DataAccessService.Current.Unite_VenteDataStore.DeleteEntityAsync(item.Identifiant);

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Unite_Vente_List item)
        {
            // Reports how many articles use this unit under the key "Article(s)". For example,
            // five articles give ("Article(s)", 5), and a null list counts as 0. Add throws if the
            // dictionary already holds that key. The dictionary is returned after the entry is
            // added.
            listAssociations.Add("Article(s)", (await DataAccessService.Current.Unite_VenteDataStore.GetArticlesAsync((Unite_Vente)item))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
