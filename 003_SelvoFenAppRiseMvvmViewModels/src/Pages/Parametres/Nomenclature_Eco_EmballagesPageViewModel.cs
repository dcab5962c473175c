/*
 * Overrides the CrudPageViewModel hooks so the eco-packaging nomenclature settings page can list,
 * add, duplicate, edit and delete Vue_Nomenclature_Eco_Emballage_List rows. These operations go
 * through Nomenclature_Eco_EmballageDataStore, keyed by Identifiant. Each editor path fetches the
 * full view item first and then wraps a Nomenclature_Eco_EmballageEditItemViewModel factory in a
 * LazyViewModel. Before a deletion, the page counts the articles that reference the nomenclature
 * through ArticleDataStore.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    /// <summary>
    /// Classe de viewmodel de la page des Nomenclature eco emballages
    /// </summary>
    public class Nomenclature_Eco_EmballagesPageViewModel : CrudPageViewModel<Vue_Nomenclature_Eco_Emballage_List>
    {
        /// <summary>
        /// Rows are keyed by Identifiant, which is the same long that the datastore lookups below
        /// take.
        /// </summary>
        public override Func<Vue_Nomenclature_Eco_Emballage_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (long x) => await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.GetViewItemAsync(x);
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.pageNomenclature_Eco_EmballageAddAccess;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.pageNomenclature_Eco_EmballageEditAccess;
        /// <summary>
        /// Add, edit and delete each map to their own SecurityKeys value for this page.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.pageNomenclature_Eco_EmballageDeleteAccess;
        /// <summary>
        /// Constructeur de la classe <see cref="Nomenclature_Eco_EmballagesPageViewModel"/>
        /// </summary>
        public Nomenclature_Eco_EmballagesPageViewModel() : base(ResourceKeys.Nomenclature_Eco_Emballage_title) => EndConstructor();


        protected override async Task<System.Collections.Generic.IEnumerable<Vue_Nomenclature_Eco_Emballage_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.GetViewItemsAsync();
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Nomenclature_Eco_EmballageEditItemViewModel()));
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Nomenclature_Eco_Emballage_List item)
        {
            // Duplicating re-reads the record and runs it through Cloner.Clone before building the
            // editor. A null row falls back to identifier 0.
            var itemDuplicate = Cloner.Clone(await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.GetViewItemAsync(item?.Identifiant ?? 0));
            // Task.FromResult only wraps a value that is already built. The edit view model itself
            // is created only when the LazyViewModel factory is invoked.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Nomenclature_Eco_EmballageEditItemViewModel(itemDuplicate)));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Nomenclature_Eco_Emballage_List item)
        {
            // Edit takes the freshly fetched object as is, whereas duplicate clones it.
            var item2 = await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = item2;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Nomenclature_Eco_EmballageEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// Unlike the other overrides, this does not null-check item, so a null row throws before
        /// the datastore is called.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Nomenclature_Eco_Emballage_List item) => await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.DeleteEntityAsync(item.Identifiant);


        protected override async Task<System.Collections.Generic.Dictionary<string, int>> PossibiliteSuppressionAsync(System.Collections.Generic.Dictionary<string, int> listAssociations, Vue_Nomenclature_Eco_Emballage_List item)
        {
            // Counts the articles whose eco-packaging nomenclature is this row and stores the
            // count under "Articles". A null row queries identifier 0, and a null result counts as
            // 0. Add throws if the key already exists in listAssociations.
            listAssociations.Add("Articles",(await DataAccessService.Current.ArticleDataStore.GetArticleByNomenclature_Eco_EmballageAsync(item?.Identifiant ?? 0))?.Count() ?? 0);
            return listAssociations;
        }
    }
}
