/*
 * Backs a grid page of dollar reservations, loading its rows from the reservation data store and
 * opening edit view models for add, duplicate and edit through lazy wrappers. Three extra
 * context-menu actions link the selected reservations to a financial release, clear that link, or
 * set a payment date. Each action has public static overloads that take one item or a sequence,
 * plus a protected instance version. The instance version passes SelectedItems to the static
 * version and then refreshes the grid with SearchCommandAsync(true). Two reactive totals hold the
 * rounded dollar and euro sums of the selected rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using Telerik.Windows;
using FontAwesome.WPF;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion
{
    /// <summary>
    /// Rows are identified by Identifiant, and each CRUD button is gated by its own Rese_dol
    /// security key.
    /// </summary>
    public class Reservation_DollarsPageViewModel : CrudPageViewModel<Vue_Reservation_Dollar_List>
    {
        #region "Accès pour les boutons (Commandes ...)"
        public override Func<Vue_Reservation_Dollar_List, long> FuncToGetIdentifier()
        {
            return (x) => x.Identifiant;
        }

        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async (x) => await DataAccessService.Current.Reservation_DollarDataStore.GetViewItemAsync(x);
        }

        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Rese_dol_ADD;
        }

        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Rese_dol_EDIT;
        }

        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Rese_dol_DELETE;
        }

        /// <summary>
        /// Declares one legend entry, a light green brush labelled as released. The method contains
        /// no await, so it runs synchronously despite the async modifier.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Débloquée", System.Windows.Media.Brushes.LightGreen);
        }
        #endregion

        #region "Datas ..."
        /// <summary>
        /// The cancellation token is not passed to the store, so the full list is fetched on every
        /// search.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Reservation_Dollar_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            return await DataAccessService.Current.Reservation_DollarDataStore.GetViewItemsAsync();
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Reservation_DollarEditItemViewModel(null)));
        }

        /// <summary>
        /// Reloads the full item by identifier before cloning it, so the copy starts from stored
        /// data rather than from the grid row. A null row falls back to identifier 0.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Reservation_Dollar_List item)
        {
            var itemToDuplicate = await DataAccessService.Current.Reservation_DollarDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            var itemDuplicate = Cloner.Clone(itemToDuplicate);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Reservation_DollarEditItemViewModel(itemDuplicate)));
        }

        /// <summary>
        /// Like duplication, this reloads the item by identifier and hands it to the edit view
        /// model uncloned, so edits apply to the loaded instance.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Reservation_Dollar_List item)
        {
            var itemUpdate = await DataAccessService.Current.Reservation_DollarDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Reservation_DollarEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Reservation_Dollar_List item)
        {
            var result = await DataAccessService.Current.Reservation_DollarDataStore.DeleteEntityAsync(item.Identifiant);

            return result;
        }

        /// <summary>
        /// Returns the association counts it receives unchanged, so this page adds no extra checks
        /// before a delete.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Reservation_Dollar_List item)
        {
            return listAssociations;
        }

        #endregion

        #region "Gestion du message de vérification ..."
        /// <summary>
        /// The three lambdas ignore their argument and act on the page's current SelectedItems
        /// through the instance methods.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            var list_menu = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();

            list_menu.Add(GenerateActionSupplementaire(
                "Déblocage", FontAwesomeIcon.Link,
                async (x) => await DeblocageAsync(), true));

            list_menu.Add(GenerateActionSupplementaire(
                "Blocage", FontAwesomeIcon.Link,
                async (x) => await BlocageAsync(), true));

            list_menu.Add(GenerateActionSupplementaire(
                "Date Paiement", FontAwesomeIcon.Link,
                async (x) => await SetDatePaiementAsync(), true));

            return list_menu;
        }

        public static async Task DeblocageAsync(Vue_Reservation_Dollar_List selectedItem)
        {
            await DeblocageAsync(new List<Vue_Reservation_Dollar_List>() { selectedItem });
        }

        /// <summary>
        /// Checks run in order, and any failure shows a message and returns before anything is
        /// created. All reservations must share the first item's envelope, and none may already be
        /// linked to a release. The user then picks an existing release or asks for a new one.
        /// </summary>
        public static async Task DeblocageAsync(IEnumerable<Vue_Reservation_Dollar_List> selectedItems)
        {
            if (selectedItems != null)
            {
                // Correcteur de buggs.
                // On s'assure qu'il n'y ait pas deux enveloppes différentes.
                var envdol = selectedItems.FirstOrDefault().Enveloppe_Dollar;
                if (selectedItems.Any(x => x.Enveloppe_Dollar != envdol))
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible de rattacher des réservations d'enveloppes différentes sur le même déblocage.", true);
                    return;
                }

                // On s'assure qu'aucune ligne ne soit déjà débloquée.
                if (selectedItems.Any(resa => resa.Deblocage_Financier_Enveloppe != null))
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible de rattacher des réservations d'enveloppes déjà débloquées.", true);
                    return;
                }

                Deblocage_Financier_Enveloppe deblocage = null;

                // On lui demande s'il veut faire un déblocage libre ou s'il veut sélectionner un déblocage existant.
                var select_or_insert = Window_Displayer_Service.Current.Get<Selection_DeblocageViewModel>(Window_Displayer_Service_Keys.Selection_Deblocage, selectedItems.FirstOrDefault());
                // A false Result means the dialog was cancelled, and the method returns without
                // linking anything.
                if (select_or_insert.Result)
                {
                    // Dans le cas d'un déblocage choisi, pas de soucis.
                    if (select_or_insert.List_Selected != null)
                    {
                        deblocage = select_or_insert.List_Selected;
                    }
                    else
                    {
                        // Dans le cas d'une ligne créée de toute pièce, pas top.
                        // On va ajouter le lien entre les valeurs et l'objet solde.
                        // On fait une vérification sur le solde financier : blocage si la somme sélectionnée est superieure au solde financier.
                        var montant_a_debloquer = selectedItems.Sum(x => x.Montant);
                        var enveloppe_dollar_a_debloquer = await DataAccessService.Current.Enveloppe_DollarDataStore.GetViewItemAsync(envdol);
                        if (montant_a_debloquer > (enveloppe_dollar_a_debloquer?.MappedInformation_Solde_Financier ?? 0))
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Le montant à débloquer est superieur au solde financier de l'enveloppe choisie.", true);
                            return;
                        }

                        deblocage = new Deblocage_Financier_Enveloppe();
                        deblocage.Libelle = string.Empty;
                        // Builds the label from distinct reservation labels joined by " + ". For
                        // labels A, B, A the result is "A + B". The check is a substring test, so
                        // a label already contained in the text built so far is skipped.
                        foreach (var resa in selectedItems)
                        {
                            deblocage.Libelle += !deblocage.Libelle.Contains(resa.Libelle) ? (deblocage.Libelle != string.Empty ? $" + {resa.Libelle}" : resa.Libelle) : string.Empty;
                        }

                        deblocage.Enveloppe_Dollar = envdol;
                        deblocage.Montant = selectedItems.Sum(x => x.Montant);
                    }
                }
                else
                {
                    return;
                }

                var deblocageViewModel = new Deblocage_Financier_EnveloppeEditItemViewModel(deblocage);
                // The edit view model must finish loading before the reservations are appended to
                // its List_Reservation_Dollar.
                await deblocageViewModel.WaitUntilEndOfLoadingAsync();

                foreach (var item in selectedItems)
                {
                    deblocageViewModel.List_Reservation_Dollar.Add(item);
                }

                // Navigates to the release editor with the reservations attached. Saving the
                // release happens from that screen, not here.
                await new LazyViewModel<Deblocage_Financier_EnveloppeEditItemViewModel>(() => deblocageViewModel).AutoNavigateAsync();
            }
        }
        protected async Task DeblocageAsync()
        {
            if (SelectedItems != null)
            {
                await DeblocageAsync(SelectedItems);

                await SearchCommandAsync(true);
            }
        }


        public static async Task SetDatePaiementAsync(Vue_Reservation_Dollar_List selectedItem)
        {
            await SetDatePaiementAsync(new List<Vue_Reservation_Dollar_List>() { selectedItem });
        }

        /// <summary>
        /// Asks for a single date in a dialog. Each item is then written back one at a time. If the
        /// dialog returns no result, datetoset stays null, and each item is still sent to
        /// UpdateEntityAsync with its date unchanged.
        /// </summary>
        public static async Task SetDatePaiementAsync(IEnumerable<Vue_Reservation_Dollar_List> selectedItems)
        {
            if (selectedItems != null)
            {
                DateTime? datetoset = null;

                // On instancie les objets graphiques en local pour s'assurer qu'ils soient are générés dans le bon thread.
                var ask1DateViewModel = new AskDatesWindowViewModel(String.Empty, true);
                await ask1DateViewModel.ShowTheWindow();
                if (ask1DateViewModel.Result)
                {
                    datetoset = ask1DateViewModel.Date_Debut;
                }

                foreach (var item in selectedItems)
                {
                    if (datetoset != null)
                    {
                        item.Date_Paiement = datetoset.Value;
                    }

                    var resultupdateitem = await DataAccessService.Current.Reservation_DollarDataStore.UpdateEntityAsync(item);

                    // Item1 reports success and Item2 carries the identifier that the chat
                    // generator stores in the new chat entry's Reservation_Dollar field. Nothing
                    // is logged for failed updates, and the loop goes on.
                    if (resultupdateitem.Item1)
                    {
                        await ChatGenerator.GenerateAndInsertChatAutomatic("MAJ Date Paiement", resultupdateitem.Item2, (chat, id) => chat.Reservation_Dollar = id);
                    }
                }
            }
        }
        protected async Task SetDatePaiementAsync()
        {
            if (SelectedItems != null)
            {
                await SetDatePaiementAsync(SelectedItems);

                await SearchCommandAsync(true);
            }
        }

        public static async Task BlocageAsync(Vue_Reservation_Dollar_List selectedItem)
        {
            await BlocageAsync(new List<Vue_Reservation_Dollar_List>() { selectedItem });
        }

        /// <summary>
        /// Cancels a release by clearing each reservation's link and saving it separately. Earlier
        /// items stay saved even if a later update fails.
        /// </summary>
        public static async Task BlocageAsync(IEnumerable<Vue_Reservation_Dollar_List> selectedItems)
        {
            if (selectedItems != null)
            {
                foreach (var item in selectedItems)
                {
                    item.Deblocage_Financier_Enveloppe = null;
                    var result = await DataAccessService.Current.Reservation_DollarDataStore.UpdateEntityAsync(item);
                    if (result.Item1)
                    {
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Annulation Blocage", result.Item2, (chat, id) => chat.Reservation_Dollar = id);
                    }
                }
            }
        }
        /// <summary>
        /// The grid is refreshed only after every selected item has been processed.
        /// </summary>
        protected async Task BlocageAsync()
        {
            if (SelectedItems != null)
            {
                await BlocageAsync(SelectedItems);

                await SearchCommandAsync(true);
            }
        }
        #endregion

        #region "Historique + Compta ..."
        [Reactive]
        public double? SommeDollar { get; set; }

        [Reactive]
        public double? SommeEuro { get; set; }

        /// <summary>
        /// Recomputes both totals from scratch on each change. Each amount is rounded to two
        /// decimals before it is added, and a null amount counts as 0. Example: selected dollar
        /// amounts 10.126 and 5 give SommeDollar = 10.13 + 5 = 15.13.
        /// </summary>
        private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.SommeDollar = 0;
            this.SommeEuro = 0;
            foreach (var item in this.SelectedItems)
            {
                this.SommeDollar = this.SommeDollar + Math.Round(item.Montant ?? 0, 2);
                this.SommeEuro = this.SommeEuro + Math.Round(item.Montant_Euro ?? 0, 2);
            }
        }
        #endregion
    }
}
