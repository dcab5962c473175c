/*
 * Backs the list page of article comment rows, wiring Commentaire_ArticleDataStore into
 * CrudPageViewModel in the same way as the supplier-order comment page. The base receives the row
 * key, loaders, security keys and CRUD operations. Edit and duplicate fetch the row again by
 * Identifiant first, and add starts the editor from null.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using Splat;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    public class Commentaire_ArticlesPageViewModel : CrudPageViewModel<Vue_Commentaire_Article_List>
    {
        public override Func<Vue_Commentaire_Article_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }


        /// <summary>
        /// The fetch is typed as object so the base can call it by identifier alone.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.Commentaire_ArticleDataStore.GetViewItemAsync(x);
        }

		

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Commentaire_ArticleAdd;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Commentaire_ArticleEdit;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Commentaire_ArticleDelete;
        }

        /// <summary>
        /// EndConstructor is called only after the base constructor has taken the title resource
        /// key.
        /// </summary>
        public Commentaire_ArticlesPageViewModel() : base(ResourceKeys.Commentaire_ArticlePageTitle)
        {
            EndConstructor();
        }

        /// <summary>
        /// The token cts is unused, and all view rows are loaded without it.
        /// </summary>
        protected async override Task<IEnumerable<Vue_Commentaire_Article_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Commentaire_ArticleDataStore.GetViewItemsAsync();
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // The editor is created inside the lambda handed to LazyViewModel, with null, and no
            // store is touched.
            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Commentaire_ArticleEditItemViewModel(null);
            }));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Commentaire_Article_List item)
        {
            // If item is null, the fallback sends 0 as the identifier.
            Vue_Commentaire_Article_List itemData = await DataAccessService.Current.Commentaire_ArticleDataStore.GetViewItemAsync((long?)item?.Identifiant ?? 0);
            // The lambda captures the clone, so the editor never receives itemData itself.
            Commentaire_Article itemDuplicate = Cloner.Clone(itemData);

            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Commentaire_ArticleEditItemViewModel(itemDuplicate);
            }));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Commentaire_Article_List item)
        {
            Vue_Commentaire_Article_List itemData = await DataAccessService.Current.Commentaire_ArticleDataStore.GetViewItemAsync((long?)item?.Identifiant ?? 0);

            // No clone is made here, so the editor gets the fetched row typed as
            // Commentaire_Article.
            Commentaire_Article itemUpdate = itemData;

            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Commentaire_ArticleEditItemViewModel(itemUpdate);
            }));
        }

        protected async override Task<bool?> DeleteAsync(Vue_Commentaire_Article_List item)
        {
            // item must be non-null here, because Identifiant is read without a null check.
            bool d = await DataAccessService.Current.Commentaire_ArticleDataStore.DeleteEntityAsync(item.Identifiant);
            return d;
        }
    }
}
