/*
 * Drives the list page for mails waiting to be sent. Rows come from the mail-to-send data store
 * and are keyed by Identifiant, and editing opens an editor on a row fetched again from the store.
 * Two right-click actions, a new send and a cancel, are handled by static overloads that take
 * either one item or a selection, so other screens can call them too. The instance wrappers pass
 * the page's SelectedItems to those overloads and, when an identifier comes back, ask the base
 * page to refresh only that row. Security keys for add, edit and delete are handed to the base
 * page.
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
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System;
using System.Linq;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using FontAwesome.WPF;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class MailToSendPageViewModel : CrudPageViewModel<Vue_MailToSend_List>
    {
        /// <summary>
        /// A row's key is its Identifiant, the same value AccesToGetViewItemFuncOfDatastore uses to
        /// fetch a single row again.
        /// </summary>
        public override Func<Vue_MailToSend_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// The fetched row is returned as object, so the generic base can reload one row without
        /// knowing its view type.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.MailToSendDataStore.GetViewItemAsync(x);
        }

        #region GetSecurityKey
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.MailToSend_Ajouter;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.MailToSend_Editer;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.MailToSend_Supprimer;
        }
        #endregion

        public MailToSendPageViewModel() : base(ResourceKeys.MailToSend)
		{
			EndConstructor();
		}

        /// <summary>
        /// Méthode surchargée pour récupérer la liste des items
        /// </summary>
        /// <returns></returns>
        protected override async Task<IEnumerable<Vue_MailToSend_List>> GetAllItemsAsync(CancellationToken cts)
        {
            return await DataAccessService.Current.MailToSendDataStore.GetViewItemsAsync();
        }

        /// <summary>
        /// Méthode surchargée pour avoir accès au bouton 'Editer'
        /// </summary>
        /// <returns></returns>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_MailToSend_List item)
        {
            // A null item falls back to identifier 0. The row is fetched from the store by
            // identifier, so the editor receives what the store returns, not the list row the user
            // clicked.
            var itemUpdateChargement = await DataAccessService.Current.MailToSendDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = itemUpdateChargement;

            // The editor is not built here but inside a factory delegate handed to LazyViewModel;
            // Task.FromResult only wraps it in an already finished task.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => 
                new MailToSendEditItemViewModel(itemUpdate)
                ));
        }

        #region Actions supplémentaires
        /// <summary>
        /// Action supplémentaire dans le clic droit
        /// </summary>
        /// <returns></returns>
        protected override List<Tuple<string, FontAwesomeIcon, Action<Object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            // Each tuple holds a caption, an icon, a handler and a flag passed as true, all built
            // by GenerateActionSupplementaire. The handlers ignore their argument and act on the
            // current selection through the instance wrappers.
            return new List<Tuple<string, FontAwesomeIcon, Action<Object>, bool?>>()
            {
                GenerateActionSupplementaire("Nouvel Envoi", FontAwesomeIcon.PlusCircle, async x => await NouvelEnvoiAsync(), true),
                GenerateActionSupplementaire("Annuler l'envoi", FontAwesomeIcon.CircleOutlineNotch, async x => await AnnulerEnvoiAsync(), true)
            };
        }

        /// <summary>
        /// Annuler l'envoi pour lelément selectionné
        /// </summary>
        /// <returns></returns>
        public static async Task AnnulerEnvoiAsync(Vue_MailToSend_List selectedItem)
        {
            // Wraps one item in a list so the selection overload does the work; a null item gives
            // an empty list, which that overload turns into a null result with no update.
            var selectedItems = new List<Vue_MailToSend_List>();
            if (selectedItem != null)
                selectedItems.Add(selectedItem);

            await AnnulerEnvoiAsync(selectedItems);
        }

        /// <summary>
        /// Annuler l'envoi des éléments dans la liste des mails à envoyer (mise a jour en BDD)
        /// </summary>
        /// <returns></returns>
        public static async Task<Nullable<long>> AnnulerEnvoiAsync(IEnumerable<Vue_MailToSend_List> selectedItems)
        {
            // Selections of two or more rows are refused with a flyout and a null result, so no
            // row is cancelled when several are picked.
            if (selectedItems?.Count() > 1)
            {
                FlyoutService.Current.ShowFlyout("Selection d'élément", "Veuillez ne choisir qu'un élément");
                return null;
            }

            // After the check at most one row remains: FirstOrDefault yields it, or null for an
            // empty selection, which returns null without touching the store.
            var selectedItem = selectedItems.FirstOrDefault();
            if (selectedItem != null)
            {
                // Cancelling sets Annule on the list row itself and writes that row back through
                // UpdateEntityAsync. The returned Identifiant tells the caller which row to
                // refresh.
                selectedItem.Annule = true;
                await DataAccessService.Current.MailToSendDataStore.UpdateEntityAsync(selectedItem);
                return selectedItem?.Identifiant;
            }

            return null;
        }

        /// <summary>
        /// Annuler l'envoi des éléments dans la liste des mails à envoyer (mise a jour en BDD)
        /// </summary>
        /// <returns></returns>
        protected async Task AnnulerEnvoiAsync()
        {
            // A null result, from an empty or multiple selection, skips the refresh; otherwise
            // only the cancelled row is refreshed.
            var returnValue = await AnnulerEnvoiAsync(SelectedItems);

            if (returnValue.HasValue)
                await RefreshList_UpdateItem(returnValue);
        }

        /// <summary>
        /// Nouvel envoi de l'élément
        /// </summary>
        /// <returns></returns>
        public static async Task NouvelEnvoiAsync(Vue_MailToSend_List selectedItem)
        {
            // Same wrapping as the single-item cancel: a null item becomes an empty list before
            // the selection overload runs.
            var selectedItems = new List<Vue_MailToSend_List>();
            if (selectedItem != null)
                selectedItems.Add(selectedItem);

            await NouvelEnvoiAsync(selectedItems);
        }

        /// <summary>
        /// Nouvel envoi de l'élément
        /// </summary>
        /// <returns></returns>
        public static async Task<Nullable<long>> NouvelEnvoiAsync(IEnumerable<Vue_MailToSend_List> selectedItems)
        {
            // A new send is refused, with an information box and a null result, when the shell's
            // current environment name equals one fixed remote-connection name.
            if (ShellViewModel.Current.EnvironmentName == "LAP'S (Production à distance)")
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Fonctionnalité Indisponible avec ce mode de connexion", true);
                return null;
            }

            var window = Window_Displayer_Service.Current.Get<Send_MAJ_FTViewModel>(Window_Displayer_Service_Keys.Send_MAJ_FT_SendMailToSendWindow, null);

            return null;
        }

        /// <summary>
        /// Méthode pour nouvel envoi de l'élément pour l'élément selectionné dans la liste
        /// </summary>
        /// <returns></returns>
        protected async Task NouvelEnvoiAsync()
        {
            // As with the cancel action, a returned identifier triggers a refresh of just that
            // row.
            var returnValue = await NouvelEnvoiAsync(SelectedItems);

            if (returnValue.HasValue)
                await RefreshList_UpdateItem(returnValue);
        }
        #endregion
    }
}
