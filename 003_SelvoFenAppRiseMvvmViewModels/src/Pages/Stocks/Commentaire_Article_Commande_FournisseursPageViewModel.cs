/*
 * Backs a list page of supplier-order article comment rows by plugging the
 * Commentaire_Article_Commande_FournisseurDataStore into the generic CrudPageViewModel. It
 * supplies the row identifier, the loaders for one row and for all rows, the add, edit and delete
 * security keys, and the add, duplicate, edit and delete operations. Duplicate and edit both fetch
 * the row again from the store by its Identifiant before building an edit view model, while add
 * passes null. Every store call goes through the shared DataAccessService.Current instance.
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
    public class Commentaire_Article_Commande_FournisseursPageViewModel : CrudPageViewModel<Vue_Commentaire_Article_Commande_Fournisseur_List>
    {
        /// <summary>
        /// Gives the base class the row's long key, Identifiant, which is the same value later
        /// passed to GetViewItemAsync and DeleteEntityAsync.
        /// </summary>
        public override Func<Vue_Commentaire_Article_Commande_Fournisseur_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }


        /// <summary>
        /// The single-row fetch is returned as a function of the identifier, with its result typed
        /// as object, so the generic base can call it without knowing the row type.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.Commentaire_Article_Commande_FournisseurDataStore.GetViewItemAsync(x);
        }

		

        /// <summary>
        /// The return type allows null, but this page returns a specific key for each of add, edit
        /// and delete.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Commentaire_Article_Commande_FournisseurAdd;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Commentaire_Article_Commande_FournisseurEdit;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Commentaire_Article_Commande_FournisseurDelete;
        }

        /// <summary>
        /// The page title comes from a resource key, and EndConstructor runs as the last step,
        /// after the base constructor.
        /// </summary>
        public Commentaire_Article_Commande_FournisseursPageViewModel() : base(ResourceKeys.Commentaire_Article_Commande_FournisseurPageTitle)
        {
            EndConstructor();
        }

        /// <summary>
        /// The cancellation token is not passed on, because the store call that loads all view rows
        /// takes no argument.
        /// </summary>
        protected async override Task<IEnumerable<Vue_Commentaire_Article_Commande_Fournisseur_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Commentaire_Article_Commande_FournisseurDataStore.GetViewItemsAsync();
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Adding needs no store call. The lambda builds an editor from null, and
            // Task.FromResult only wraps the lazy wrapper to fit the async signature.
            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Commentaire_Article_Commande_FournisseurEditItemViewModel(null);
            }));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Commentaire_Article_Commande_Fournisseur_List item)
        {
            // A null item gives identifier 0 through the null-conditional and the ?? fallback, so
            // the fetch still runs, with id 0.
            Vue_Commentaire_Article_Commande_Fournisseur_List itemData = await DataAccessService.Current.Commentaire_Article_Commande_FournisseurDataStore.GetViewItemAsync((long?)item?.Identifiant ?? 0);
            // The fetched row is cloned into the entity type, and the lambda captures that clone,
            // not itemData.
            Commentaire_Article_Commande_Fournisseur itemDuplicate = Cloner.Clone(itemData);

            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Commentaire_Article_Commande_FournisseurEditItemViewModel(itemDuplicate);
            }));
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Commentaire_Article_Commande_Fournisseur_List item)
        {
            Vue_Commentaire_Article_Commande_Fournisseur_List itemData = await DataAccessService.Current.Commentaire_Article_Commande_FournisseurDataStore.GetViewItemAsync((long?)item?.Identifiant ?? 0);

            // Unlike duplicate, there is no Cloner call here: the fetched row itself is assigned
            // to the entity-typed variable and handed to the editor.
            Commentaire_Article_Commande_Fournisseur itemUpdate = itemData;

            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
            {
                return new Commentaire_Article_Commande_FournisseurEditItemViewModel(itemUpdate);
            }));
        }

        protected async override Task<bool?> DeleteAsync(Vue_Commentaire_Article_Commande_Fournisseur_List item)
        {
            // Here item is dereferenced directly, so a null item is not turned into id 0 as it is
            // in edit and duplicate. The store's bool result comes back as a non-null bool?.
            bool d = await DataAccessService.Current.Commentaire_Article_Commande_FournisseurDataStore.DeleteEntityAsync(item.Identifiant);
            return d;
        }
    }
}
