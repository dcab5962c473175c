/*
 * Connects the generic CRUD page base to Utilisateur records, reading rows, single items and keys
 * through DataAccessService.Current.UtilisateurDataStore. Rows are Vue_Utilisateur_List views
 * keyed by Identifiant. Edit and duplicate first refetch the row, then build a
 * UtilisateurEditItemViewModel from it or from its Cloner.Clone copy, wrapped in a LazyViewModel
 * lambda. Delete never calls the data store: it only shows a message.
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
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres
{
    public class UtilisateursPageViewModel : CrudPageViewModel<Vue_Utilisateur_List>
    {
        /// <summary>
        /// Maps a row to its long Identifiant; the second function fetches a single view row for
        /// such a key and returns it as object.
        /// </summary>
        public override System.Func<Vue_Utilisateur_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override System.Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async (x) => await DataAccessService.Current.UtilisateurDataStore.GetViewItemAsync(x);

        /// <summary>
        /// Add, edit and delete of accounts are each tied to one fixed key, and all three always
        /// return a value.
        /// </summary>
        public override System.Nullable<SecurityKeys> GetSecurityKey_Add() { return SecurityKeys.Dropdown_Home_Comptes_Ajouter; }
        public override System.Nullable<SecurityKeys> GetSecurityKey_Edit() { return SecurityKeys.Dropdown_Home_Comptes_Modifier; }
        public override System.Nullable<SecurityKeys> GetSecurityKey_Delete() { return SecurityKeys.Dropdown_Home_Comptes_Supprimer; }

        public UtilisateursPageViewModel() : base(ResourceKeys.Utilisateurs_Title)
        {
            // Called last in the constructor, after the title resource key has gone to the base.
            this.EndConstructor();
        }

        protected override async Task<IEnumerable<Vue_Utilisateur_List>> GetAllItemsAsync(CancellationToken cts) => await DataAccessService.Current.UtilisateurDataStore.GetViewItemsAsync();

        /// <summary>
        /// A blank edit view model is created for new users, and this is the only path passing
        /// fromWeakBuffer: false.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new UtilisateurEditItemViewModel(), fromWeakBuffer: false));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Utilisateur_List item)
        {
            // A null row is looked up with key 0, and the row is refreshed from the store before
            // it is copied.
            Vue_Utilisateur_List it = await DataAccessService.Current.UtilisateurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // The copy, not the fetched row, is what the duplicate view model edits.
            Utilisateur itemDuplicate = Cloner.Clone(it);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new UtilisateurEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Utilisateur_List item)
        {
            Vue_Utilisateur_List it = await DataAccessService.Current.UtilisateurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Editing uses the refetched row itself, assigned as a Utilisateur.
            Utilisateur itemUpdate = it;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new UtilisateurEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Utilisateur_List item)
        {
            // Shows a warning flyout and deletes nothing. The message tells the user to set all of
            // the account's rights to none instead.
            FlyoutService.Current.ShowFlyout("Attention", "Un utilisateur ne peut pas être supprimé (Il suffit de mettre tous ses droits à Aucun)");
            // Returns true even though no record was removed.
            return true;
        }
    }
}
