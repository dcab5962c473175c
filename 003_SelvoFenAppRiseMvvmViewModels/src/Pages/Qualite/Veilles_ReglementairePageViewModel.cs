/*
 * Drives the list page for Veille_Reglementaire records. It follows the same add, duplicate, edit
 * and delete flow as the other Qualite pages, keyed by Identifiant and backed by the
 * Veille_ReglementaireDataStore. One extra right-click action opens a new Outlook mail for the
 * selection. The instance wrapper marks the page as loading, passes SelectedItems to the static
 * overload, then refreshes each row whose identifier came back. The static overloads accept one
 * item or a sequence, so other screens can open the same mail.
 */
using System.Threading.Tasks;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using System.Collections.Generic;
using SelvoFen.App.Services;
using SelvoFen.App.DataStores;
using System.Threading;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using System;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using FontAwesome.WPF;
using SelvoFen.App.Rise.Mvvm.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class Veilles_ReglementairePageViewModel : CrudPageViewModel<Vue_Veille_Reglementaire_List>
    {
        public override Func<Vue_Veille_Reglementaire_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            // Reloads one row by identifier and returns it as object, for the base page's
            // single-row refresh.
            return async x => await DataAccessService.Current.Veille_ReglementaireDataStore.GetViewItemAsync(x);
        }

        #region GetSecurityKey
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Veille_Reglementaire_Ajouter;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Veille_Reglementaire_Editer;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Veille_Reglementaire_Supprimer;
        }
        #endregion

        public Veilles_ReglementairePageViewModel() : base(ResourceKeys.Veille_Reglementaire)
		{
			EndConstructor();
		}

        /// <summary>
        /// Méthode surchargée pour récupérer la liste des items
        /// </summary>
        /// <returns></returns>
        protected override async Task<IEnumerable<Vue_Veille_Reglementaire_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.Veille_ReglementaireDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// Méthode surchargée pour avoir accès au bouton 'Ajouter'
        /// </summary>
        /// <returns></returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Passing null instead of a row is what separates an add from an edit or duplicate.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => 
                new Veille_ReglementaireEditItemViewModel(null)
                ));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Veille_Reglementaire_List item)
        {
            // A null item falls back to identifier 0. Clone is applied to the fetched row before
            // it reaches the editor, unlike EditAsync, which passes the fetched row as is.
            var itemDuplicateChargement = await DataAccessService.Current.Veille_ReglementaireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = itemDuplicateChargement.Clone();

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Veille_ReglementaireEditItemViewModel(itemDuplicate)
                ));
        }

        /// <summary>
        /// Méthode surchargée pour avoir accès au bouton 'Editer'
        /// </summary>
        /// <returns></returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Veille_Reglementaire_List item)
        {
            // The row is fetched again by identifier, so the editor gets the store's version
            // rather than the clicked list row.
            var itemUpdateChargement = await DataAccessService.Current.Veille_ReglementaireDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemUpdateChargement;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => 
                new Veille_ReglementaireEditItemViewModel(itemUpdate)
                ));
        }

        /// <summary>
        /// Méthode surchargée pour avoir accès au bouton 'Supprimer'
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool?> DeleteAsync(Vue_Veille_Reglementaire_List item)
        {
            // The store's nullable result goes back unchanged to the base page as the outcome of
            // the delete.
            var returnDelete = await DataAccessService.Current.Veille_ReglementaireDataStore.DeleteEntityAsync(item.Identifiant);
            return returnDelete;
        }

        /// <summary>
        /// Action supplémentaire dans le clic droit
        /// </summary>
        /// <returns></returns>
        protected override List<Tuple<string, FontAwesomeIcon, Action<Object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // The only extra action; its handler ignores the argument and works on the page's
            // current selection.
            return new List<Tuple<string, FontAwesomeIcon, Action<Object>, bool?>>()
            {
                GenerateActionSupplementaire("Envoi Outlook", FontAwesomeIcon.PaperPlaneOutline, async x => await CreateMailAsync(), true)
            };
        }

        /// <summary>
        /// Création d'un mail pour envoi par Outlook via le bouton de la liste
        /// </summary>
        /// <returns></returns>
        protected async Task CreateMailAsync()
        {
            // IsLoading covers only the mail creation and is cleared before the row refreshes
            // start.
            IsLoading = true;

            var listId = await CreateMailAsync(SelectedItems);

            IsLoading = false;

            // Each identifier returned by the static overload is handed to RefreshList_UpdateItem
            // through ForEachAsync, so only the rows a mail was opened for are refreshed.
            await listId?.ForEachAsync(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Création d'un mail pour envoi par Outlook
        /// </summary>
        /// <returns></returns>
        public static async Task CreateMailAsync(Vue_Veille_Reglementaire_List selectedItem)
        {
            // A null item gives an empty list, so no mail is opened; the identifiers returned by
            // the selection overload are dropped here.
            var selectedItems = new List<Vue_Veille_Reglementaire_List>();
            if (selectedItem != null)
                selectedItems.Add(selectedItem);

            await CreateMailAsync(selectedItems);
        }

        /// <summary>
        /// Création d'un mail pour envoi par Outlook et retour de l'id pour utilisation externe
        /// </summary>
        /// <returns></returns>
        public static async Task<List<long>> CreateMailAsync(IEnumerable<Vue_Veille_Reglementaire_List> selectedItems)
        {
            // Collects the identifiers of the rows a mail was opened for, so the caller knows
            // which rows to refresh.
            var returnValue = new List<long>();

            // The break ends the loop after the first item, so at most one mail is opened and the
            // list holds at most one identifier. An empty sequence returns an empty list.
            foreach (var selectedItem in selectedItems)
            {
                // The mail is opened with an empty first argument, a fixed address string and a
                // tag from SuiviTags built from a fixed prefix and the row's Identifiant.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(
                    String.Empty, "suivi@entreprise.example;",
                    SuiviTags.GetTag("VR", selectedItem.Identifiant));

                returnValue.Add(selectedItem.Identifiant);
                break;
            }

            return returnValue;
        }
    }
}
