/*
 * Lists articles flagged IsNotMarchandise in a CRUD grid page and builds article edit view models
 * for add, duplicate and edit, each opened with ComeFromModuleArticle.NonMarchandise. Edit and
 * duplicate first reload the row from the article data store by its Identifiant, then wrap it in
 * an ArticleEditItemViewModel that is created lazily; add passes null instead. Delete never
 * reaches the data store: it only shows a flyout and reports true.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
	using FontAwesome.WPF;

	using SelvoFen.App.Services;
	using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
	using SelvoFen.Constants;
	using SelvoFen.Entities_Lists;
	using SelvoFen.Strings.Enums;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
    using SelvoFen.Helpers;
    using System;
    using System.Windows.Media;
    using SelvoFen.Entities;
    using System.Linq;
    using System.Threading;

    public class Articles_Non_MarchandisePageViewModel : CrudPageViewModel<Vue_Article_List>
    {
        #region Méthodes abstraites
        /// <summary>
        /// Identifiant keys each row, and it is the same id that AccesToGetViewItemFuncOfDatastore
        /// hands to the article store to reload a single row.
        /// </summary>
        public override Func<Vue_Article_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Popup_Article_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Popup_Article_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Popup_Article_Delete;
        #endregion

        public Articles_Non_MarchandisePageViewModel() : base(ResourceKeys.Articles_Non_Marchandise)
        {
            EndConstructor();
        }



        /// <summary>
        /// Permet d'avoir un/des nom(s) différent(s) de {Resource.Articles_Non_Marchandise} pour les paramètres utilisateurs
        /// </summary>
        /// <remarks> Utilser si différent du nom de la page </remarks>
        public override string GetModuleNameForVirtualGrid() => "Article_Non_Marchandise";

        /// <summary>
        /// Permet de définir la légende visible sur te toolbar
        /// </summary>
        public async override void SetLegende()
        {
            // The legend has a single entry, pairing the label "Archivé" with the Tomato brush.
            AddLegende("Archivé", Brushes.Tomato);
        }

        #region surcharge methodes crud
        /// <summary>
        /// Surcharge de la méthode GetAllItemsAsync, permet de filter les items NON Marchandise
        /// </summary>
        protected async override Task<IEnumerable<Vue_Article_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // The store returns every article view row, and the Where keeps only those with
            // IsNotMarchandise true: a store holding 10 rows, 3 of them non-merchandise, yields
            // those 3.
            return (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync()).Where(x => x.IsNotMarchandise); 
        }


        /// <summary>
        /// The lambda defers building the edit view model until LazyViewModel invokes it; the null
        /// item asks for a new, empty article.
        /// </summary>
        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ArticleEditItemViewModel(null, ComeFromModuleArticle.NonMarchandise)));


        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Article_List item)
        {
            // A null item falls back to identifier 0 for this lookup.
            Vue_Article_List itemResult = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The reloaded row goes through Cloner.Clone, and the result, typed as Article, is
            // what the edit view model receives.
            Article itemDuplicate = Cloner.Clone(itemResult);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ArticleEditItemViewModel(itemDuplicate, ComeFromModuleArticle.NonMarchandise)));
        }
        

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Article_List item)
        {
            Vue_Article_List itemResult = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike duplicate, edit passes the reloaded row itself on, assigned as an Article
            // without cloning.
            Article itemUpdate = itemResult;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new ArticleEditItemViewModel(itemUpdate, ComeFromModuleArticle.NonMarchandise)));
        }
        protected async override Task<bool?> DeleteAsync(Vue_Article_List item)
        {
	        // Deletion is refused here: the flyout tells the user to use the "Valide" field, and
	        // the data store is never called.
	        FlyoutService.Current.ShowFlyout("Suppression Impossible", "La suppression d'un article n'est pas autorisée, Merci d'utiliser le champs \"Valide\" ");
	        // True is returned even though nothing was deleted.
	        return await Task.FromResult<bool?>(true);
        }
        #endregion
    }
}
