/*
 * Drives the customer returns page: it loads the returns list into the grid and opens edit screens
 * for adding, duplicating and editing returns. Deleting is blocked by a Sage association once a
 * return is exported. Two right-click actions are shown only when the user has the matching
 * permission. One turns a fully received return into a validated credit note and can close the
 * linked claim on the customer side. The other builds a new transport order from the selected
 * returns, adding one content line for each return, and then opens that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public class Retours_ClientPageViewModel : CrudPageViewModel<Vue_Avoir_Client_List>
    {
        /// <summary>
        /// Each of these overrides supplies the base CRUD page with a hook: the row key, the
        /// single-item fetch by that key, and the permission checked for add, edit and delete.
        /// </summary>
        public override Func<Vue_Avoir_Client_List, long> FuncToGetIdentifier() => x => x.Identifiant;
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(x);
        public override SecurityKeys? GetSecurityKey_Add() => (SecurityKeys?)SecurityKeys.Add_Avoir_Client;
        public override SecurityKeys? GetSecurityKey_Edit() => (SecurityKeys?)SecurityKeys.Edit_Avoir_Client;
        public override SecurityKeys? GetSecurityKey_Delete() => (SecurityKeys?)SecurityKeys.Delete_Avoir_Client;

        public Retours_ClientPageViewModel()            
            : base(Strings.Enums.ResourceKeys.Retours_Client_pagetitle1)
        {
            EndConstructor();
        }

        /// <summary>
        /// This fixed key is passed to the virtual grid. Changing it gives the grid a different
        /// module name.
        /// </summary>
        public override string GetModuleNameForVirtualGrid() => "Retour_Client";

        public override async void SetLegende()
        {
            // The legend entry in Tomato labels rows whose return deadline has passed. This method
            // only registers the label and colour and colours no rows itself.
            AddLegende("Délai retour dépassé", Brushes.Tomato);
        }

        /// <summary>
        /// Fetches the returns view and strips the time part from the three dates, so 14:30 becomes
        /// 00:00 and null stays null.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Avoir_Client_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            // Select is lazy, so the date truncation happens when the caller enumerates the
            // result, not when this method returns.
            return (await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemsRetoursAsync())
                .Select(x =>
                {
                    x.Date_Echeance = x.Date_Echeance?.Date;
                    x.Date_Avoir = x.Date_Avoir?.Date;
                    x.Date_Paiement = x.Date_Paiement?.Date;
                    return x;
                });
        }

        /// <summary>
        /// Passing null to the edit view model opens it with no existing return, which is the add
        /// case.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_ClientEditItemViewModel(null)));            
        }

        /// <summary>
        /// Reloads the full return by id before duplicating; a null row is looked up as id 0. The
        /// edit screen gets the Cloner.Clone result, while EditAsync passes the fetched object
        /// itself.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Avoir_Client_List item)
        {
            var item_original = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = Cloner.Clone(item_original);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_ClientEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Avoir_Client_List item)
        {
            var toReturn = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemUpdate = toReturn;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_ClientEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// Returns the data store's nullable result unchanged. The row must not be null, because
        /// Identifiant is read directly.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Avoir_Client_List item)
        {
            var response = await DataAccessService.Current.Avoir_ClientDataStore.DeleteEntityAsync(item.Identifiant);
            return response;
        }

        /// <summary>
        /// Adds the label "Paiement dans Sage" with count 1 to the caller's dictionary and returns
        /// that same instance. Dictionary.Add throws if that key is already present.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Avoir_Client_List item)
        {
            if (item.Exporte_Sage)            
                listAssociations.Add("Paiement dans Sage", 1);
            
            return listAssociations;
        }

        /// <summary>
        /// Each action is added only when its permission is granted. A user with neither permission
        /// gets an empty list.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            var actions = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();
            if (SecurityService.Current.GetSecurity(SecurityKeys.Valider_Avoir_Depuis_Retour_Client))
                actions.Add(GenerateActionSupplementaire("Valider en avoir", FontAwesomeIcon.CircleOutlineNotch, (async x => await ValiderAvoirAsync()), true));

            if (SecurityService.Current.GetSecurity(SecurityKeys.Generer_OT_Depuis_Retour_Client))
                actions.Add(GenerateActionSupplementaire("Générer un OT", FontAwesomeIcon.Truck, (async x => await GenererOTAsync()), true));

            return actions;
        }

        /// <summary>
        /// Validates a single return as a credit note. The return must be fully received
        /// (Reste_A_Receptionner is 0) and not yet numbered (Numero null or empty). The user then
        /// confirms in a dialog that also supplies the credit note date.
        /// </summary>
        protected async Task ValiderAvoirAsync()
        {
            if (SelectedItems != null)
            {

                // Selecting two or more rows stops here with a message. Exactly one row goes on to
                // use SelectedItem.
                if (SelectedItems.Count() > 1)
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un retour à transformer en avoir.");
                else
                {
                    IsLoading = true;

                    // Works on a fresh copy from the data store rather than the grid row, so the
                    // update is based on the current stored values.
                    var avoir = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(SelectedItem?.Identifiant);
                    if (avoir != null)
                    {
                        if (avoir.Reste_A_Receptionner == 0)
                        {
                            if ((avoir.Numero ?? string.Empty) == string.Empty)
                            {
                                var askTypeRetourReclamationWindowViewModel = new AskTypeRetourReclamationWindowViewModel();
                                await askTypeRetourReclamationWindowViewModel.ShowTheWindow();

                                if (askTypeRetourReclamationWindowViewModel.Result)
                                {
                                    var date_avoir = askTypeRetourReclamationWindowViewModel.Date_Avoir;
                                    // Looks up the first detail line flagged as a goods return.
                                    // The first pallet linked to that line supplies the stock
                                    // reception date added to the comment.
                                    var avoir_contenu_client = (await DataAccessService.Current.Avoir_ClientDataStore.GetDetails_Avoir_ClientAsync((Avoir_Client)SelectedItem)).FirstOrDefault(avc => avc.Retour_Marchandise);
                                    Tuple<bool, long> response;
                                    if (avoir_contenu_client != null)
                                    {
                                        var palette_retour_stock = (await DataAccessService.Current.PaletteDataStore.GetPalettesWithAvoir_Contenu_ClientAsync(avoir_contenu_client.Identifiant))
                                                .FirstOrDefault();

                                        if (palette_retour_stock != null)
                                        {
                                            // The reception date is formatted dd/MM/yyyy and
                                            // appended after " // ", so any existing comment is
                                            // kept.
                                            avoir.Commentaire += " // Retour en Stock le " + palette_retour_stock.Date_Reception.Value.ToString("dd/MM/yyyy");
                                        }
                                    }
                                    avoir.Date_Avoir = date_avoir;
                                    // Setting Valide_Compta together with the chosen date is what
                                    // this action saves. The chat entry below is written only if
                                    // the save succeeds, using the id returned in Item2.
                                    avoir.Valide_Compta = true;
                                    response = await DataAccessService.Current.Avoir_ClientDataStore.UpdateEntityAsync(avoir);
                                    if (response.Item1)                                    
                                        await ChatGenerator.GenerateAndInsertChatAutomatic("Validation suite retour en stock", response.Item2, (chat, id) => chat.Avoir = id);                                    
                                    else
                                    {
                                        // On a failed save the method returns early. The loading
                                        // flag is cleared here, because the shared reset at the
                                        // end is skipped.
                                        FlyoutService.Current.ShowFlyout(string.Empty, "La validation du retour en avoir n'a pas pu être enregistrée.");
                                        IsLoading = false;
                                        return;
                                    }
                                    // The grid row is refreshed first, then the return is read
                                    // again so the message shows the Numero as stored after the
                                    // update.
                                    await RefreshList_UpdateItem(SelectedItem?.Identifiant);

                                    avoir = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(avoir?.Identifiant);
                                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Votre retour de marchandise a bien été validé en avoir." + "(" + avoir.Numero + ")." + Environment.NewLine +
                                        "Voulez vous clore la réclamation coté Client?"))
                                    {
                                        var reclamation = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(avoir.Reclamation);
                                        if (reclamation != null)
                                        {
                                            reclamation.Clos_Client = true;
                                            // The claim counts as fully closed only when all three
                                            // sides are closed, with a null flag treated as not
                                            // closed. For example, client true, supplier true and
                                            // carrier null give Clos false.
                                            reclamation.Clos = (reclamation.Clos_Client ?? false) && (reclamation.Clos_Fournisseur ?? false) && (reclamation.Clos_Transporteur ?? false);
                                            var response2 = await DataAccessService.Current.ReclamationDataStore.UpdateEntityAsync(reclamation);
                                            if (response2.Item1)
                                            {
                                                MessageBoxService.Current.ShowMessageBoxInformation("Votre réclamation " + reclamation.Numero + " a bien été close coté client.");
                                                await ChatGenerator.GenerateAndInsertChatAutomatic("Cloture Client", response2.Item2, (chat, id) => chat.Reclamation = id);
                                            }
                                        }
                                        else
                                            MessageBoxService.Current.ShowMessageBoxInformation("Aucune réclamation n'est rattachée à ce retour client.");
                                    }
                                }
                                else
                                {
                                    FlyoutService.Current.ShowFlyout(string.Empty, "Validation Avoir Annulée");
                                    IsLoading = false;
                                }
                            }
                            else
                            {                                
                                FlyoutService.Current.ShowFlyout(string.Empty, "Votre retour de marchandise a déjà été validé en avoir.");
                                IsLoading = false;
                            }

                        }
                        else
                        {                            
                            FlyoutService.Current.ShowFlyout(string.Empty, "Votre retour de marchandise n'est pas complet, impossible de passer le retour en avoir.");
                            IsLoading = false;
                        }
                    }
                    // Shared reset for the success path, for a return the store could not find,
                    // and for the branches that already cleared the flag.
                    IsLoading = false;
                }
            }
        }

        /// <summary>
        /// Wraps a single row, which may be null, in a list so a null selection becomes an empty
        /// list. The ids from the list overload are discarded.
        /// </summary>
        public static async Task GenererOTAsync(Vue_Avoir_Client_List selectedItem)
        {
            var selectedItems = new List<Vue_Avoir_Client_List>();
            if (selectedItem != null)            
                selectedItems.Add(selectedItem);            

            await GenererOTAsync(selectedItems);
        }

        /// <summary>
        /// Builds one transport order with one content line per selected return. It returns the ids
        /// of the returns that got a line, which the page uses to refresh those rows.
        /// </summary>
        public static async Task<List<long>> GenererOTAsync(List<Vue_Avoir_Client_List> selectedItems)
        {
            var toReturn = new List<long>();
            var retours = new List<Vue_Avoir_Client_List>();
            foreach (var item in selectedItems)
            {
                // Each row is reloaded from the store, and rows that cannot be found are silently
                // dropped.
                var retour = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(item?.Identifiant);
                if (retour != null)                
                    retours.Add(retour);                
            }

            // If any return is already mapped to a transport order, nothing is built and the
            // returned list is empty.
            if (retours.Any(x => (x.MappedInformation_Ordre_Transport ?? string.Empty) != string.Empty))            
                FlyoutService.Current.ShowFlyout("Humhum", "Bien essayé mais un des retours selectionnées est déjà rattaché à un OT!");            
            else
            {
                var ottogo = null as Ordre_TransportEditItemViewModel;
                ottogo = ottogo ?? new Ordre_TransportEditItemViewModel();

                // The new order must finish loading before fields are set or contents are added;
                // otherwise its collections may not be ready.
                await ottogo.WaitUntilEndOfLoadingAsync();

                ottogo.Date_Ordre_Transport.Value = DateTime.Today;
                // The delivery depot is the connected user's depot. A user with no depot is looked
                // up as id 0.
                var depot = await DataAccessService.Current.DepotDataStore.GetViewItemAsync(ShellViewModel.Current.ConnectedUser.Depot ?? 0);
                foreach (var item in retours)
                {
                    var lignes_retour = (await DataAccessService.Current.Avoir_ClientDataStore.GetDetails_Avoir_ClientAsync(item))?.ToList();
                    // The first return line that carries an invoice line decides the original
                    // invoice, and through it the customer order. That order's delivery address
                    // becomes the pickup address.
                    var ligne_retour_a_prendre_en_compte = lignes_retour?.FirstOrDefault(lr => lr.Detail_Facture_Client.HasValue);

                    var facture_origine = await DataAccessService.Current.Detail_Facture_ClientDataStore.GetViewItemAsync(ligne_retour_a_prendre_en_compte?.Detail_Facture_Client);
                    var commande_client_origine = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(facture_origine?.Commande_Client);
                    if (commande_client_origine != null)
                    {
                        double? nb_palette_retour = 0.0;
                        // Pallet count is the sum, over article lines flagged as goods returns, of
                        // returned quantity divided by units per pallet. The divisor falls back to
                        // 1 when the article or its PCB_UVC_Palette is missing, and 120 units at
                        // 60 per pallet adds 2.
                        foreach (var lr in lignes_retour?.Where(lr => lr.Article.HasValue && lr.Retour_Marchandise))
                        {
                            var article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(lr.Article);
                            // Quantite wins when set; otherwise the quantity is invoiced minus
                            // corrected. If both paths give null, the running total becomes null,
                            // and it is counted as 0 below.
                            var quantite_retournee = (lr.Quantite ?? (lr.Quantite_Facture - lr.Quantite_Corrige));
                            var ratio_colis_a_retourner = quantite_retournee / (article?.PCB_UVC_Palette ?? 1);
                            nb_palette_retour += ratio_colis_a_retourner;
                        }

                        // The customer is entered as the content's supplier, because the goods
                        // travel from the customer's address back to the depot. Delivery is
                        // planned two days after the return date.
                        var newotc = new Ordre_Transport_ContenuItemViewModel(new Vue_Ordre_Transport_Contenu_List
                        {
                            Date_Chargement = item.Date_Avoir,
                            Date_Livraison = item.Date_Avoir?.AddDays(2),
                            Depot_Livraison = depot?.Identifiant,
                            Adresse_Livraison = depot?.Adresse,
                            Fournisseur = item.Client,
                            Adresse_Chargement = commande_client_origine.Adresse_Livraison,
                            Avoir_Client = item.Identifiant,
                            Nb_Palette = Convert.ToInt32(Math.Ceiling(nb_palette_retour ?? 0)),
                            Reference_A_Rappeler = item.Numero_Retour
                        }, ottogo);

                        // The content is added to the order first and then waited on and loaded.
                        // Its own loading step runs with the order already set as its parent.
                        ottogo.Ordre_Transport_Contenus.Value.TryToAdd(newotc);
                        await newotc.WaitUntilEndOfLoadingAsync(false);
                        await newotc.LoadEverythingWhenImporting();
                        toReturn.Add(item.Identifiant);

                    }
                    else
                    {
                        // A return with no customer order stops the whole run. Ids collected so
                        // far are returned, and the order is neither recalculated nor opened.
                        FlyoutService.Current.ShowFlyout("Désolé", "Aucune commande client ne semble rattachée à ce retour client.");
                        return toReturn;                        
                    }
                }
                // Pallet totals are recalculated once after all contents are added, and then the
                // finished order is opened for editing.
                await ottogo.RecalculNbPalettesAsync();
                await new LazyViewModel<Ordre_TransportEditItemViewModel>(() => ottogo).AutoNavigateAsync();
                return toReturn;
            }
            return toReturn;
        }

        /// <summary>
        /// Runs the list overload on the page selection with the loading flag set around it.
        /// Afterwards it refreshes each grid row whose return was placed on the transport order.
        /// </summary>
        protected async Task GenererOTAsync()
        {
            IsLoading = true;
            var selectedItemsIds = await GenererOTAsync(SelectedItems.ToList());
            IsLoading = false;
            await selectedItemsIds?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }
    }
}
