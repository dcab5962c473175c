/*
 * Drives the customer-order list page: it loads the orders that are not cancelled, opens edit view
 * models for add and edit, and guards changes and deletes. It also builds a right-click menu of
 * order actions such as sending, billing, transport orders, preparation, renumbering and mail.
 * Most actions come in three layers. A static overload taking one order wraps it in a list. A
 * static overload taking a list does the work through the DataAccessService stores and returns the
 * ids of the orders it changed. A protected instance overload passes SelectedItems, usually sets
 * IsLoading around the call, and refreshes each returned id in the list. User choices go through
 * MessageBoxService and FlyoutService, and several successful updates also record an automatic
 * chat entry.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Transactions;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    /// <summary>
    /// List page over Vue_Commande_Client_List rows. The overrides in the first region give the
    /// CrudPageViewModel base the document naming, the store access and the security keys it needs.
    /// The Actions region holds static methods that other view models can call with their own
    /// selection.
    /// </summary>
    public class Commandes_ClientPageViewModel : CrudPageViewModel<Vue_Commande_Client_List>
    {
        #region Accès Specifiques Module

        /// <summary>
        /// Document name used for filing is the order number. A null item gives null through the
        /// null-conditional access.
        /// </summary>
        public override string FuncForGED_DocumentName(Vue_Commande_Client_List item)
        {
            return item?.Numero;
        }

        /// <summary>
        /// Every order from this page is filed under the same fixed folder name.
        /// </summary>
        public override string FuncForGED_DocumentFolder()
        {
            return "Commandes clients";
        }

        /// <summary>
        /// Row key used by the base class to match rows. Each row is identified by its Identifiant.
        /// </summary>
        public override Func<Vue_Commande_Client_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }

        /// <summary>
        /// Builds a delegate that the base class can call with an id. Each call reloads that single
        /// order view from the store, boxed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => 
            {
                return await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(x);
            };
        }

        /// <summary>
        /// Permission checked before adding an order.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.CANUSERADDINCOMMANDECLIENT;
        }

        /// <summary>
        /// Permission checked before editing an order.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.CANUSEREDITINCOMMANDECLIENT;
        }

        /// <summary>
        /// Permission checked before deleting an order.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.CANUSERDELETEINCOMMANDECLIENT;
        }

        #endregion Accès Specifiques Module

        /// <summary>
        /// Passes the page title resource key and the customer order report to the base.
        /// EndConstructor runs last, once the base has been set up.
        /// </summary>
        public Commandes_ClientPageViewModel() : base(ResourceKeys.CommandeClientPageTitle, Rapports.Commande_Client)
        {
            EndConstructor();
        }

        /// <summary>
        /// Registers four status labels, each with its brush, for the page legend. The method is
        /// async void but awaits nothing, so all four entries are added before it returns.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Camion Parti", System.Windows.Media.Brushes.LightGreen);
            AddLegende("Préparée", System.Windows.Media.Brushes.SkyBlue);
            AddLegende("Facturée", System.Windows.Media.Brushes.HotPink);
            AddLegende("En Attente", System.Windows.Media.Brushes.Khaki);
        }

        /// <summary>
        /// Loads every order view and drops those marked Annule, so cancelled orders never show up
        /// on a full reload.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Commande_Client_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            var items = (await DataAccessService.Current.Commande_ClientDataStore.GetViewItemsAsync()).Where(x => !x.Annule);
            // Strips the time part of the order, departure and delivery dates so that date filters
            // and grouping compare whole days. For example, 14:30 on a given day becomes midnight
            // of that day. Select is lazy, so this change to the row objects happens each time the
            // sequence is enumerated, not here.
            var itemnew = items.Select(x =>
            {
                x.Date_Commande = x.Date_Commande?.Date;
                x.Date_Depart = x.Date_Depart?.Date;
                x.Date_Livraison = x.Date_Livraison?.Date;
                return x;
            });
            // The sequence is already built, so it is only wrapped in a completed task to match
            // the async signature.
            return await Task.FromResult(itemnew);
        }

        /// <summary>
        /// Creates a lazy wrapper around an empty order edit view model. The editor is only built
        /// when the wrapper is resolved.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            var toReturn = await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Commande_ClientEditItemViewModel()));

            return toReturn;
        }

        /// <summary>
        /// Duplicating is switched off for this module. The user gets a message and null is
        /// returned to the base, so no editor is opened.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Commande_Client_List item)
        {
            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Fonctionnalité désactivée pour ce module.", true);
            return null;
        }

        /// <summary>
        /// Reloads the order from the store instead of editing the list row, so the editor gets
        /// current data. A null item makes the lookup run with id 0.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Commande_Client_List item)
        {
            var itemUpdate = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(item?.Identifiant ?? 0);

            // The editor itself is built lazily, around the freshly loaded view.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Commande_ClientEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// Deletes the order. If it was already sent to the customer, the user may first be asked
        /// for a reason, and the customer is warned before the delete.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Commande_Client_List item)
        {
            if (item?.Envoye == true)
            {
                // Item1 tells whether the user confirmed and Item2 holds the reason they typed.
                // Both are used below.
                var ask = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Souhaitez vous prévenir le client de la suppression de cette commande?" + Environment.NewLine + "Merci de préciser la cause de la suppression pour le client.", true);
                if (ask.Item1)
                {
                    // The warning and the success message use the page's SelectedItem, not the
                    // item parameter.
                    if (await DataAccessService.Current.Commande_ClientDataStore.WarningClientDeleteAsync(SelectedItem.Identifiant, ask.Item2))
                    {
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Le client a bien été averti par mail de la suppression de la commande {SelectedItem.Numero}", true);
                    }
                }
            }
            // The delete runs whether or not the warning step happened or succeeded, and its
            // result is returned to the base as is.
            var toReturn = await DataAccessService.Current.Commande_ClientDataStore.DeleteEntityAsync(item.Identifiant);
            return toReturn;
        }

        /// <summary>
        /// Adds blocking reasons to listOtherReasons for invoiced orders and for orders already
        /// loaded on the truck. Users holding CANUSEMODIFYWHENLEAVE skip both checks. For example,
        /// an order with both flags set, for a user without the key, gets two reasons.
        /// listAssociations is returned untouched.
        /// </summary>
        protected override async Task<Tuple<Dictionary<string, int>, List<string>>> PossibiliteModificationAsync(Dictionary<string, int> listAssociations, List<string> listOtherReasons, Vue_Commande_Client_List item)
        {
            var ismodifier = SecurityService.Current.GetSecurity(SecurityKeys.CANUSEMODIFYWHENLEAVE);
            if (item.MappedInformation_Facturee == true && !ismodifier)
            {
                listOtherReasons.Add("Modification impossible car cette commande a été facturée.");
            }
            if (item.Parti_Camion == true && !ismodifier)
            {
                listOtherReasons.Add("Modification impossible car cette commande a été chargée dans le camion.");
            }
            return await Task.FromResult(new Tuple<Dictionary<string, int>, List<string>>(listAssociations, listOtherReasons));
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Commande_Client_List item)
        {
            // Each entry counts the linked records that would be affected by a delete. A null
            // result from the store counts as 0, so all four keys are always present.
            listAssociations.Add("Facture Client Contenu(s)", (await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Facture_ClientAsync(item))?.Count() ?? 0);
            listAssociations.Add("Ordre de Transport Contenu(s)", (await DataAccessService.Current.Commande_ClientDataStore.GetOrdre_Transport_ContenusAsync(item))?.Count() ?? 0);
            listAssociations.Add("Preparation(s) de Commande", (await DataAccessService.Current.Commande_ClientDataStore.GetPreparation_ContenusAsync(item))?.Count() ?? 0);
            listAssociations.Add("Commande Fournisseur Contenu(s)", (await DataAccessService.Current.Commande_ClientDataStore.GetDetail_Commande_FournisseurAsync(item))?.Count() ?? 0);

            return listAssociations;
        }

        /// <summary>
        /// Builds the context-menu entries in display order. Each tuple holds the label, icon and
        /// action, produced by GenerateActionSupplementaire. Each action ignores its argument and
        /// works on the current selection through the instance overloads below.
        /// </summary>
        protected override List<Tuple<string, FontAwesome.WPF.FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> toReturn = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();
            toReturn.Add(GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.CancelCommande), FontAwesomeIcon.Ban, async x => await AnnulerCommandeAsync()));
            toReturn.Add(GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.GenerateFactureProformaFromCommand), FontAwesomeIcon.PaperPlane, async x => await GenererFacture_ProformaAsync()));
            // Adjusting delivery information is offered to users who may edit orders, or who hold
            // the separate adjust permission.
            if (EditCommand_CanExecute || SecurityService.Current.GetSecurity(SecurityKeys.CANUSERADJUSTBL))
            {
                toReturn.Add(GenerateActionSupplementaire("Ajuster infos livr.", FontAwesomeIcon.Truck, async x => await UpdateInfosLivraisonAsync()));
            }
            toReturn.Add(GenerateActionSupplementaire("Envoyer par mail", FontAwesomeIcon.PaperPlane, async x => await SendAsync()));
            toReturn.Add(GenerateActionSupplementaire("Envoyer par mail sans impression", FontAwesomeIcon.PaperPlane, async x => await SendAsync(false)));
            toReturn.Add(GenerateActionSupplementaire("Envoyer le BL", FontAwesomeIcon.PaperPlane, async x => await SendBLAsync()));
            toReturn.Add(GenerateActionSupplementaire("Afficher le BL", FontAwesomeIcon.FilePdfOutline, async x => await AfficherBLAsync()));
            toReturn.Add(GenerateActionSupplementaire("Générer un OT", FontAwesomeIcon.Truck, async x => await GenererOTAsync()));
            toReturn.Add(GenerateActionSupplementaire(Translation.GetTranslation(ResourceKeys.GenerateFactureFromCommand), FontAwesomeIcon.FilePdfOutline, async x => await GenererFactureAsync()));
            toReturn.Add(GenerateActionSupplementaire("Préparer ma commande", FontAwesomeIcon.Inbox, async x => await PreparerAsync()));
            // Renumbering only appears for users holding the CANUSECARDSORTERS key.
            if(SecurityService.Current.GetSecurity(SecurityKeys.CANUSECARDSORTERS))
            {
                toReturn.Add(GenerateActionSupplementaire("Changer le numéro", FontAwesomeIcon.Truck, async x => await RenommerCommandeAsync()));
            }
            toReturn.Add(GenerateActionSupplementaire("Créer Mail", FontAwesomeIcon.PaperPlane, async x => await CreateMailAsync()));

            return toReturn;
        }

        #region Actions

        /// <summary>
        /// Single-order entry point. A null order gives an empty list, which the list overload then
        /// ignores.
        /// </summary>
        public static async Task UpdateInfosLivraisonAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await UpdateInfosLivraisonAsync(selectedItems);
        }

        /// <summary>
        /// Edits the departure date, delivery date and comments of exactly one order through a
        /// dialog. It then spreads the change to the transport content, the linked supplier orders
        /// and the contract warnings. It returns the order id when the dialog was confirmed and the
        /// save was attempted. It returns null when there is no selection, when more than one order
        /// is selected, when the dialog is cancelled or when the quota blocks the change.
        /// </summary>
        public static async Task<long?> UpdateInfosLivraisonAsync(IEnumerable<Vue_Commande_Client_List> selectedItems)
        {
            if (selectedItems != null)
            {
                // Several orders cannot be edited through one dialog, so the user is told to pick
                // one and nothing is done.
                if (selectedItems.Count() > 1)
                {
                    FlyoutService.Current.ShowFlyout("Selection d'élément", "Veuillez ne choisir qu'un élément");
                }
                else
                {
                    Vue_Commande_Client_List cmd = selectedItems.FirstOrDefault();
                    if (cmd != null)
                    {
                        // The dialog is filled from a fresh copy of the order, not from the list
                        // row.
                        var commande = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(cmd.Identifiant);
                        var window = new AskInformationsCommandeClientWindowViewModel(commande);

                        await window.ShowTheWindow();

                        if (window.Result)
                        {
                            // The preparation quota is only checked for depot identifier 1, and
                            // only when the departure day changes, for users without the adjust
                            // permission. If either departure date is null, the day difference is
                            // null, which is not 0, so the check still runs. For example, moving
                            // from the 10th to the 12th gives -2 days and triggers the check.
                            if (cmd.Depot == 1 && (cmd.Date_Depart - window.Date_Depart.Value)?.Days != 0 && !SecurityService.Current.GetSecurity(SecurityKeys.CANUSERADJUSTBL))
                            {
                                var prorataentrepot = await DataAccessService.Current.Parametre_EntrepriseDataStore.GetParametresActuelsAsync();
                                // Gets the totals for the new departure day, excluding this order,
                                // so it is not counted twice. A missing date falls back to today.
                                var commandesdepart = await DataAccessService.Current.Commande_ClientDataStore.GetLimittePreparationAsync(window.Date_Depart.Value ?? DateTime.Today, cmd.Identifiant);
                                var prorataAbsentEntrepot = await DataAccessService.Current.SalarieDataStore.GetProrataAbsentEntrepotAsync(window.Date_Depart.Value ?? DateTime.Today);

                                // Either total over its limit blocks the change. Each limit is
                                // multiplied by the factor returned for absent staff on that day.
                                // For example, a weight limit of 20000 with a factor of 0.8 allows
                                // 16000, so 17000 is refused. Missing company parameters fall back
                                // to 999999999. A null total makes the comparison false, so it
                                // does not block.
                                if (commandesdepart?.POIDS > (prorataentrepot?.Limite_Preparation_POIDS ?? 999999999) * prorataAbsentEntrepot ||
                                    commandesdepart?.NB_PALETTE > (prorataentrepot?.Limitte_Preparation_NB_PALETTE ?? 999999999) * prorataAbsentEntrepot)
                                {
                                    MessageBoxService.Current.ShowMessageBoxInformation($"Le quota maximum de préparation pour le {window.Date_Depart?.Value?.ToString("dd/MM/yyyy")} est dépassé, impossible de faire partir une commande ce jour là, Merci de décaler votre date de départ ou de demander à l'entrepôt de la valider pour vous.", true);
                                    return null;
                                }
                            }

                            // Keeps the delivery date from before the dialog. The later steps
                            // compare it with the new date to decide whether to update the
                            // transport content, the supplier orders and the contracts.
                            var olddatelivraison = cmd.Date_Livraison;

                            // The dialog values are copied onto the list row itself, so the row on
                            // screen shows them even before it is refreshed.
                            cmd.Date_Depart = window.Date_Depart.Value;
                            cmd.Date_Livraison = window.Date_Livraison.Value;
                            cmd.Commentaire = window.Commentaire.Value;
                            cmd.Commentaire_BL = window.Commentaire_BL.Value;
                            cmd.Commentaire_Important = window.Commentaire_Important.Value;

                            // Item1 reports success and Item2 is passed as the order id of the
                            // chat entry.
                            var resultltap = await DataAccessService.Current.Commande_ClientDataStore.UpdateEntityAsync(cmd);
                            if (resultltap.Item1)
                            {
                                await ChatGenerator.GenerateAndInsertChatAutomatic("Modification Infos de livraison", resultltap.Item2, (chat, id) => chat.Commande = id);
                            }

                            // A delay comment is only saved on the most recent transport content
                            // that refers to this order. When there is no such content, the
                            // comment is dropped.
                            if ((window.Commentaire_Retard ?? string.Empty) != string.Empty)
                            {
                                var otc = await DataAccessService.Current.Ordre_Transport_ContenuDataStore.GetLastOtcWithCommandeClientAsync(cmd.Identifiant);
                                if (otc != null)
                                {
                                    // The transport delivery date is only overwritten when the
                                    // order's delivery date actually changed. Otherwise a date
                                    // already set on the transport is kept.
                                    if (olddatelivraison != cmd.Date_Livraison)
                                    {
                                        otc.Date_Livraison = cmd.Date_Livraison;
                                    }
                                    otc.Commentaire_Retard = window.Commentaire_Retard;

                                    var otcres = await DataAccessService.Current.Ordre_Transport_ContenuDataStore.UpdateEntityAsync(otc);
                                    if (otcres.Item1)
                                    {
                                        // The chat entry goes on the transport order that owns the
                                        // content. Its id is 0 when the content has none.
                                        await ChatGenerator.GenerateAndInsertChatAutomatic("Modification Infos de livraison Commande Client", otc.Ordre_Transport ?? 0, (chat, id) => chat.Ordre_Transport = id);
                                    }
                                }
                            }
                            // A new delivery date is pushed to each supplier order linked to this
                            // order's details.
                            if (olddatelivraison != cmd.Date_Livraison)
                            {
                                var details_Commande_Fournisseur_Relies = await DataAccessService.Current.Commande_ClientDataStore.GetDetail_Commande_FournisseurAsync(cmd);
                                if (details_Commande_Fournisseur_Relies?.Any() == true)
                                {
                                    // Distinct makes each supplier order load and save once, even
                                    // when several detail lines point to it.
                                    foreach (var id_Commande_Fournisseur in details_Commande_Fournisseur_Relies?.Select(dcf => dcf.Commande_Fournisseur)?.Distinct())
                                    {
                                        var cdfl = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(id_Commande_Fournisseur);
                                        cdfl.Date_Livraison = cmd.Date_Livraison;
                                        var cdflres = await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(cdfl);
                                        if (cdflres.Item1)
                                        {
                                            await ChatGenerator.GenerateAndInsertChatAutomatic("Modification Infos de livraison Commande Client", cdflres.Item2, (chat, id) => chat.Commande = id);
                                        }
                                    }
                                }
                            }
                            
                            // The contract check only runs when a new delivery date is set and
                            // differs from the old one.
                            if (cmd.Date_Livraison != null && (olddatelivraison - cmd.Date_Livraison)?.Days != 0)
                            {
                                // Only detail lines bound to a sales-contract detail are checked
                                // against their contract dates.
                                var contratstraites = (await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(cmd?.Identifiant))?.Where(det => det.Detail_Contrat_Vente != null);
                                List<Vue_Detail_Commande_Client_List> dets = new List<Vue_Detail_Commande_Client_List>();
                                foreach (var det in contratstraites)
                                {
                                    var c = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(det.Contrat_Vente ?? 0);
                                    // Collects the lines whose contract end date or start date
                                    // comes before the new delivery day, compared on the date part
                                    // only.
                                    if (c.Date_Fin < cmd.Date_Livraison.Value.Date || c.Date_Debut < cmd.Date_Livraison.Value.Date)
                                        dets.Add(det);
                                }
                                // One warning call covers the whole order, however many lines
                                // matched.
                                if (dets.Any())
                                {
                                    await DataAccessService.Current.Commande_ClientDataStore.WarningADVAsync(cmd?.Identifiant ?? 0);
                                }
                            }

                            // The id goes back to the caller, so that the row can be refreshed.
                            return cmd?.Identifiant;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike most instance wrappers, this one does not set IsLoading, because the dialog
        /// handles the wait. The row is refreshed only when an id came back.
        /// </summary>
        protected async Task UpdateInfosLivraisonAsync()
        {
            var toReturn = await UpdateInfosLivraisonAsync(this.SelectedItems);

            if (toReturn != null)
            {
                await this.RefreshList_UpdateItem(toReturn.Value);
            }
        }

        /// <summary>
        /// Single-order entry point for sending by mail. The impression flag is passed through
        /// unchanged.
        /// </summary>
        public static async Task SendAsync(Vue_Commande_Client_List selectedItem, bool impression)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await SendAsync(selectedItems, impression);
        }

        /// <summary>
        /// Mails each selected order to its customer. For each one it shows the order report, asks
        /// for confirmation and then sends. Orders whose customer is missing, or has no order
        /// email, are skipped, with a message.
        /// </summary>
        public static async Task<List<long>> SendAsync(IEnumerable<Vue_Commande_Client_List> selectedItems, bool impression)
        {
            List<long> toReturn = new List<long>();

            if (selectedItems != null)
            {
                foreach (var selectedItem in selectedItems)
                {
                    if (selectedItem != null)
                    {
                        // A missing customer reference is looked up as id 0, which is expected to
                        // return no customer.
                        var client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(selectedItem?.Client ?? 0);

                        if (client != null)
                        {
                            if (!string.IsNullOrEmpty(client.Email_Commande_Client))
                            {
                                // The report is shown before the confirmation, so the user can
                                // check the document they are about to send.
                                await ReportingService.Current.ShowReportAsync(Rapports.Commande_Client, false, selectedItem.Identifiant);

                                if (await MessageBoxService.Current.ShowMessageBoxAndWaitReponseNotTopMostAsync($"Souhaitez-vous rééllement envoyer la commande {selectedItem.Numero} au client {client.Raison_Sociale} ?", true))
                                {
                                    // The impression flag decides the variant. The "without
                                    // printing" menu entry passes false. On failure, Item2 is
                                    // added to the error text shown to the user.
                                    var res = await DataAccessService.Current.Commande_ClientDataStore.SendCommandeAsync(selectedItem, impression);
                                    if (!res.Item1)
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Erreur dans l'envoi de votre commande, contactez votre administrateur.{res.Item2}", true);
                                    }
                                    else
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Votre commande a bien été envoyée.", true);
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun email pour l'envoi des commandes de vente renseignée, veuillez aller renseigner une adresse au préalable.", true);
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun client à votre commande, envoi impossible.", true);
                        }
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Defaults to sending with printing. IsLoading covers only the sending phase and not the
        /// refresh that follows.
        /// </summary>
        protected async Task SendAsync(bool impression = true)
        {
            IsLoading = true;
            var toReturn = await SendAsync(this.SelectedItems, impression);
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Single-order entry point for mailing the delivery note.
        /// </summary>
        public static async Task SendBLAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await SendBLAsync(selectedItems);
        }

        /// <summary>
        /// Same flow as SendAsync, but it uses the customer's delivery-note email, the
        /// delivery-note report and SendBLCommandeAsync. The items go through the
        /// ForEachAsync_Securise extension instead of a plain loop. A null selection skips the loop
        /// through the null-conditional call.
        /// </summary>
        public static async Task<List<long>> SendBLAsync(IEnumerable<Vue_Commande_Client_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            await selectedItems?.ForEachAsync_Securise(async selectedItem =>
            {
                if (selectedItem != null)
                {
                    var client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(selectedItem?.Client ?? 0);

                    if (client != null)
                    {
                        if (!string.IsNullOrEmpty(client.Email_Bon_Livraison_Client))
                        {

                            // The delivery note is previewed before the user confirms the send.
                            await ReportingService.Current.ShowReportAsync(Rapports.Bon_Livraison_Client, false, selectedItem.Identifiant);

                            if (await MessageBoxService.Current.ShowMessageBoxAndWaitReponseNotTopMostAsync($"Souhaitez-vous rééllement envoyer le BL la commande {selectedItem.Numero} au client {client.Raison_Sociale} ?", true))
                            {
                                // This store call returns a plain bool, with no error detail to
                                // show.
                                var res = await DataAccessService.Current.Commande_ClientDataStore.SendBLCommandeAsync(selectedItem);
                                if (!res)
                                {
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans l'envoi de votre commande, contactez votre administrateur.", true);
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Votre BL a bien été envoyé.", true);
                                }
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun email pour l'envoi des commandes de vente renseignée, veuillez aller renseigner une adresse au préalable.", true);
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun client à votre commande, envoi impossible.", true);
                    }
                }
            });

            return toReturn;
        }

        protected async Task SendBLAsync()
        {
            IsLoading = true;
            var toReturn = await SendBLAsync(this.SelectedItems);
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Only displays the delivery-note report. Nothing is saved, so nothing needs refreshing.
        /// </summary>
        public static async Task AfficherBLAsync(Vue_Commande_Client_List selectedItem)
        {
            if (selectedItem != null)
            {
                await ReportingService.Current.ShowReportAsync(Rapports.Bon_Livraison_Client, false, selectedItem.Identifiant);
            }
        }

        /// <summary>
        /// Shows the delivery note of the single focused order, not the whole multi-selection.
        /// </summary>
        protected async Task AfficherBLAsync() => await AfficherBLAsync(SelectedItem);

        /// <summary>
        /// Single-order entry point for the proforma invoice.
        /// </summary>
        public static async Task GenererFacture_ProformaAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await GenererFacture_ProformaAsync(selectedItems);
        }

        /// <summary>
        /// Generates a proforma invoice for one order and can then mail it to the customer. The
        /// user may add a comment first. The order id is returned only after a successful send, so
        /// declining to send leaves the proforma created but the row not refreshed.
        /// </summary>
        public static async Task<List<long>> GenererFacture_ProformaAsync(IEnumerable<Vue_Commande_Client_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            // More than one order is refused before anything is generated. An empty or null
            // selection falls through and does nothing.
            if (selectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true);
                return toReturn;
            }

            var selectedItem = selectedItems?.FirstOrDefault();

            try
            {
                if (selectedItem != null)
                {
                    // true asks the shared invoice generator for a proforma, not a final invoice.
                    var fac = await GenererFactureClient(selectedItem, true);

                    if (fac != null)
                    {
                        // Item1 is the choice to send and Item2 the optional comment text.
                        var messagetest = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text($"Votre facture proforma {fac.Numero} a bien été générée souhaitez vous l'envoyer au client?" + Environment.NewLine + "Vous pouvez ajouter un commentaire à votre proforma ici", true);
                        if (messagetest.Item1)
                        {
                            // The comment is only saved when something was typed. An empty entry
                            // leaves the invoice as generated.
                            if ((messagetest.Item2 ?? string.Empty) != string.Empty)
                            {
                                fac.Commentaire = messagetest.Item2;
                                var newvalue = await DataAccessService.Current.FactureDataStore.UpdateEntityAsync(fac);

                                if (newvalue.Item1)
                                {
                                    await SelvoFen.Entities_Lists.ChatGenerator.GenerateAndInsertChatAutomatic("Ajout commentaire", newvalue.Item2, (chat, id) => chat.Facture = id);
                                }
                            }
                            // Shows the proforma report before mailing it.
                            await ReportingService.Current.ShowReportAsync(Rapports.Facture_Client_Proforma, false, fac.Identifiant);
                            var client = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(selectedItem?.Client ?? 0);
                            if (client != null)
                            {
                                // Sending needs the customer's invoice email. Without one, the
                                // proforma stays unsent and the user is told so.
                                if (!string.IsNullOrEmpty(client.Facture_Mail))
                                {
                                    var res = await DataAccessService.Current.Commande_ClientDataStore.SendFactureCommandeAsync(selectedItem);
                                    if (!res)
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans l'envoi de votre Facture Proforma, contactez votre administrateur.", true);
                                    }
                                    else
                                    {
                                        toReturn.Add(selectedItem.Identifiant);
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Votre Facture Proforma a bien été envoyée.", true);
                                    }
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun email pour l'envoi des factures de vente renseignée, veuillez aller renseigner une adresse au préalable.", true);
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun client à votre commande, envoi impossible.", true);
                            }
                        }
                    }
                    else
                    {
                        FlyoutService.Current.ShowFlyout("Erreur", "Erreur lors de la génération de la facture proforma, contactez votre administrateur.");
                    }

                }
            }
            catch (Exception)
            {
                FlyoutService.Current.ShowFlyout("Erreur", "Erreur lors du traitement de la facture proforma, contactez votre administrateur.");
            }

            return toReturn;
        }

        protected async Task GenererFacture_ProformaAsync()
        {
            IsLoading = true;
            var toReturn = await GenererFacture_ProformaAsync(this.SelectedItems);
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Single-order entry point for the final invoice.
        /// </summary>
        public static async Task GenererFactureAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await GenererFactureAsync(selectedItems);
        }

        /// <summary>
        /// Generates the final invoice for one order and returns its id when an invoice came back.
        /// </summary>
        public static async Task<List<long>> GenererFactureAsync(IEnumerable<Vue_Commande_Client_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            // The accounting block is checked first, so a blocked period stops even an invalid
            // selection before any other message.
            if (!await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync())
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return toReturn;
            }

            if (selectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true);
                return toReturn;
            }

            var selectedItem = selectedItems?.FirstOrDefault();

            try
            {
                if (selectedItem != null)
                {
                    // Stays false when Reste_A_Preparer is 1 or more, and also when it is null,
                    // because the lifted comparison gives false. For example, 0 left to prepare is
                    // valid straight away, while 3 left needs the user to confirm below.
                    bool? valid = selectedItem.Reste_A_Preparer < 1;
                    // The user can override an incomplete preparation. Declining leaves valid
                    // false, and nothing is generated.
                    if (!(valid == true) && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Attention, la traçabilité de cette commande semble incomplète, voulez vous tout de même la générer?", true) == true)
                    {
                        valid = true;
                    }

                    if (valid == true)
                    {
                        var fac = await GenererFactureClient(selectedItem);

                        if (fac != null)
                        {
                            toReturn.Add(selectedItem.Identifiant);
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Votre Facture Client a bien été généré Numéro : {fac.Numero}", true);
                        }
                        else
                        {
                            FlyoutService.Current.ShowFlyout("Erreur", "Erreur lors de la génération de la facture, contactez votre administrateur.");
                        }

                    }
                }
            }
            catch (Exception)
            {
                FlyoutService.Current.ShowFlyout("Erreur", "Erreur lors de la génération de la facture, contactez votre administrateur.");
            }

            return toReturn;
        }

        protected async Task GenererFactureAsync()
        {
            IsLoading = true;
            var toReturn = await GenererFactureAsync(this.SelectedItems);
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Shared by the proforma and final invoice flows. The store builds the invoice for the
        /// order id and records the connected user's Salarie as issuer. The result is returned as
        /// is, and null is treated as a failure by the callers.
        /// </summary>
        public static async Task<Facture_Client> GenererFactureClient(Commande_Client commande, bool proforma = false)
        {
            var reponseFacture = await DataAccessService.Current.Commande_ClientDataStore.GenerateFactureAsync(commande.Identifiant, proforma, ShellViewModel.Current.ConnectedUser.Salarie);

            return reponseFacture;
        }

        /// <summary>
        /// Single-order entry point for cancelling.
        /// </summary>
        public static async Task AnnulerCommandeAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await AnnulerCommandeAsync(selectedItems);
        }

        /// <summary>
        /// Marks one order as cancelled once it is confirmed. Orders with preparation contents or
        /// invoice details are refused. A cancelled order is excluded by GetAllItemsAsync on the
        /// next full load.
        /// </summary>
        public static async Task<List<long>> AnnulerCommandeAsync(IEnumerable<Vue_Commande_Client_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            if (selectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true);
                return toReturn;
            }

            var selectedItem = selectedItems?.FirstOrDefault();

            if (selectedItem != null)
            {
                var prep = await DataAccessService.Current.Commande_ClientDataStore.GetPreparation_ContenusAsync(selectedItem);
                // Preparations are checked before invoices, so an order that has both reports the
                // preparation reason.
                if (prep?.Any() == true)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'annuler une commande liée à des préparations.", true);
                    return toReturn;
                }

                var fact = await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Facture_ClientAsync(selectedItem);
                if (fact?.Any() == true)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'annuler une commande facturée.", true);
                    return toReturn;
                }

                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez-vous rééllement annuler cette commande client?", true))
                {
                    // The flag is set on the list row before saving. If the save fails, the row in
                    // memory stays flagged.
                    selectedItem.Annule = true;
                    var check = await DataAccessService.Current.Commande_ClientDataStore.UpdateEntityAsync(selectedItem);
                    if (!check.Item1)
                    {
                        FlyoutService.Current.ShowFlyout("KO", "La commande n'a pû être annulée");
                    }
                    else
                    {
                        toReturn.Add(selectedItem.Identifiant);
                        // The chat entry is linked to the order's own identifier.
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Annulation de la commande", selectedItem.Identifiant, (chat, id) => chat.Commande = id);
                        FlyoutService.Current.ShowFlyout("OK", $"La commande a bien été annulée");
                    }
                }
            }

            return toReturn;
        }

        protected async Task AnnulerCommandeAsync()
        {
            IsLoading = true;
            var toReturn = await AnnulerCommandeAsync(this.SelectedItems);
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Single-order entry point for building a transport order.
        /// </summary>
        public static async Task GenererOTAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await GenererOTAsync(selectedItems);
        }

        /// <summary>
        /// Builds or extends a transport order from the selected orders, then navigates to its
        /// editor. The user may join an existing transport order with the same delivery, or pull in
        /// other orders with the same delivery. It returns the ids of every order that was added,
        /// including those pulled in.
        /// </summary>
        public static async Task<List<long>> GenererOTAsync(List<Vue_Commande_Client_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            #region While Choose

            var commandes = new List<Vue_Commande_Client_List>();

            // Reloads each selected order so that the checks below see current transport and depot
            // information. Orders that no longer load are skipped.
            foreach (var fromenum in selectedItems)
            {
                var x = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(fromenum?.Identifiant);

                if (x != null)
                {
                    commandes.Add(x);
                }
            }
            // One selected order that is already attached to a transport order aborts the whole
            // batch.
            if (commandes.Any(x => (x.MappedInformation_Ordre_Transport ?? string.Empty) != string.Empty))
            {
                FlyoutService.Current.ShowFlyout("Humhum", "Bien essayé mais une des commandes selectionnées est déjà rattachée à un OT!");
                return toReturn;
            }

            // Orders from a direct depot are refused here as a batch.
            if (commandes.Any(x => x.MappedInformation_Depot_Direct == true))
            {
                FlyoutService.Current.ShowFlyout("Mauvais Endroit", "Merci de générer les OT des commandes de direct via les commandes fournissseur.");
                return toReturn;
            }

            Ordre_TransportEditItemViewModel ottogo = null;
            // The existing-transport lookup keys on the first selected order's delivery date,
            // address and depot. This assumes a first selected order exists, since the
            // dereference throws otherwise.
            var otcs = await DataAccessService.Current.Ordre_Transport_ContenuDataStore.Get_OTC_of_Same_LivraisonAsync(
                selectedItems.FirstOrDefault()?.Date_Livraison ?? DateTime.Today,
                selectedItems.FirstOrDefault().Adresse_Livraison.GetValueOrDefault(),
                selectedItems.FirstOrDefault().Depot.GetValueOrDefault());
            // Existing contents with the same delivery let the user reuse their transport order.
            // If the user declines, a new transport order is still created below.
            if (otcs.Any() && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Un OT existe déjà pour ce département avec la même date de livraison, souhaitez vous ajouter votre commande à cet OT?", true))
            {
                // Only the first matching content picks the transport order that is reused.
                var ot = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(otcs.FirstOrDefault().Ordre_Transport);
                ottogo = new Ordre_TransportEditItemViewModel(ot);
                await ottogo.WaitUntilEndOfLoadingAsync(true);
            }
            // Other orders are only looked for when no existing transport content matched.
            if (!otcs.Any())
            {
                string cdesid = string.Empty;
                // Builds a comma-separated list of the chosen ids to exclude, so the search does
                // not return them again. For example, ids 12 and 15 give "12,15".
                commandes.ForEach(x => cdesid += (cdesid != string.Empty ? "," : string.Empty) + x.Identifiant);
                var adds = await DataAccessService.Current.Commande_ClientDataStore.Get_Commandes_of_Same_LivraisonAsync(commandes.FirstOrDefault()?.Date_Livraison ?? DateTime.Today,
                selectedItems.FirstOrDefault().Adresse_Livraison.GetValueOrDefault(),
                selectedItems.FirstOrDefault().Depot.GetValueOrDefault(),
                cdesid);

                if (adds.Any() && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Cette commande pourrait être livrée avec d'autres commandes, souhaitez vous les ajouter dans l'OT?", true))
                {
                    // Accepted orders join the batch, and they go through the same content
                    // generation as the selection.
                    adds.ForEach(x => commandes.Add(x));
                }
            }

            // Creates a new transport order when none is reused. Either way, it waits for loading
            // to end before fields are set.
            ottogo = ottogo ?? new Ordre_TransportEditItemViewModel();
            await ottogo.WaitUntilEndOfLoadingAsync(true);

            // The transport date is set to today, even on a transport order that is being reused.
            ottogo.Date_Ordre_Transport.Value = DateTime.Today;

            #endregion While Choose

            #region Generation Auto

            foreach (var item in commandes)
            {
                // The half-pallet flag is only set when the batch has exactly one order with
                // exactly one detail line whose quantity fits a half pallet. For example, a
                // half-pallet size of 40 with a quantity of 30 sets it, while a quantity of 45
                // does not.
                if (commandes.Count == 1)
                {
                    var dets = await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(item?.Identifiant);

                    if (dets?.Count() == 1)
                    {
                        var det = dets.FirstOrDefault();

                        var ctrv = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(det.Detail_Contrat_Vente);

                        if (ctrv?.PCB_UVC_Demi_Palette >= det.Quantite)
                        {
                            ottogo.Demi_Palette.Value = true;
                        }
                    }
                }

                // The loading side of each content comes from the order's depot: the depot id, its
                // opening hours and its address.
                var depot = await DataAccessService.Current.DepotDataStore.GetViewItemAsync(item.Depot ?? 0);

                Vue_Ordre_Transport_Contenu_List otc = new Vue_Ordre_Transport_Contenu_List
                {
                    Date_Chargement = item.Date_Depart,
                    Date_Livraison = item.Date_Livraison,
                    Depot_Chargement = depot.Identifiant,
                    Chargement_Debut = depot.Ouverture_Debut,
                    Chargement_Fin = depot.Ouverture_Fin,
                    Adresse_Chargement = depot.Adresse,
                    Client = item.Client,
                    Commande_Client = item.Identifiant,
                    Adresse_Livraison = item.Adresse_Livraison,
                    Livraison_Hayon = item.Hayon,
                    Livraison_Debut = item.Livraison_Debut,
                    Livraison_Fin = item.Livraison_Fin,
                };

                Ordre_Transport_ContenuItemViewModel lol = new Ordre_Transport_ContenuItemViewModel(otc, ottogo);
                // The content is attached to the transport order's collection before it loads, so
                // that it is built inside its parent.
                ottogo.Ordre_Transport_Contenus.Value?.TryToAdd(lol);
                await lol.WaitUntilEndOfLoadingAsync(false);
                // LoadEverythingWhenImporting fills the remaining content data once the base
                // loading has finished.
                await lol.LoadEverythingWhenImporting();
                toReturn.Add(item.Identifiant);

                lol = null;
            }
            // Pallet totals are recalculated once, after all the contents have been added.
            await ottogo.RecalculNbPalettesAsync();

            #endregion Generation Auto

            // Opens the transport order editor so the user can review it and save it.
            await new LazyViewModel<Ordre_TransportEditItemViewModel>(() => ottogo).AutoNavigateAsync();

            return toReturn;
        }

        protected async Task GenererOTAsync()
        {
            IsLoading = true;
            // ToList copies the selection because the static overload takes a List.
            var toReturn = await GenererOTAsync(SelectedItems.ToList());
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Single-order entry point for preparing an order.
        /// </summary>
        public static async Task PreparerAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await PreparerAsync(selectedItems);
        }

        /// <summary>
        /// Prepares one sample-depot order by taking stock from that depot's pallets. It creates
        /// one preparation content per pallet used. When the order is already prepared, it can
        /// instead show a recap of what was picked.
        /// </summary>
        public static async Task<List<long>> PreparerAsync(IEnumerable<Vue_Commande_Client_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            if (selectedItems != null)
            {
                // More than one order is refused. Only the first order of a single selection is
                // processed.
                if (selectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner uniquement 1 commande à préparer (je n'ai pas  4 bras!!)", true);
                }
                else
                {
                    var selectedItem = selectedItems.FirstOrDefault();

                    if (selectedItem != null)
                    {
                        // Preparation is only available for the sample depot. Other orders get a
                        // message, but still reach the status update at the end.
                        if (selectedItem?.MappedInformation_Depot_Echantillon == true)
                        {
                            if (selectedItem.Reste_A_Preparer <= 0)
                            {
                                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Cette commande est déjà préparée!! (je ne ferai pas le travail 2 fois!!)" + Environment.NewLine + "Souhaitez vous un rappel de la préparation?", true))
                                {
                                    string message = string.Empty;

                                    message += "Voici ce qui a été préparé : " + Environment.NewLine;

                                    var palprep = await DataAccessService.Current.Commande_ClientDataStore.GetPreparation_ContenusAsync(selectedItem);
                                    // The recap lists one line per existing preparation content,
                                    // read from that content's pallet.
                                    foreach (var item in palprep)
                                    {
                                        var palette = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(item.Palette);

                                        // Falls back to the temporary article code when the code
                                        // is missing, and to "QUAI" when the content has no depot
                                        // address.
                                        message += Environment.NewLine + "Article " + (palette.Code_Article ?? palette.Code_Article_Temp) + " : " + item.Quantite + " UVC retiré(s) de l'adresse " + (item.MappedInformation_Adresse_Depot ?? "QUAI") + Environment.NewLine + "Lot : " + item.MappedInformation_Lot;
                                    }

                                    MessageBoxService.Current.ShowMessageBoxInformation(message, true);
                                }
                            }
                            else
                            {
                                var details_Commande_Client = await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(selectedItem.Identifiant);
                                // Only lines with quantity still to prepare and not flagged as
                                // non-merchandise are picked.
                                var detcmdcliquirestes = details_Commande_Client?.Where(det => det.Qte_A_Preparer > 0 && det.MappedInformation_Article_IsNotMarchandise != true);

                                string message = string.Empty;

                                message += "Voici ce qui a été préparé : " + Environment.NewLine;

                                foreach (var item in detcmdcliquirestes)
                                {
                                    var apreparer = item.Qte_A_Preparer;
                                    // The pallets that can be used for preparation are limited to
                                    // those in the order's depot.
                                    var palettesquirestent = (await DataAccessService.Current.PaletteDataStore.GetPalettesForPreparationAsync(item.Article ?? 0))?.Where(pal => pal.Depot == selectedItem.Depot);

                                    if (palettesquirestent != null)
                                    {
                                        // When the stock left in the depot cannot cover the line,
                                        // the method stops. Contents already saved for earlier
                                        // lines are kept, and the final status update is skipped.
                                        if (palettesquirestent.Sum(pal => pal.Quantite_Restante) < apreparer)
                                        {
                                            MessageBoxService.Current.ShowMessageBoxInformation("Quantité insuffisante dans l'échantillothèque. (" + (item.Code_Article ?? item.Code_Article_Temp) + ")", true);
                                            return toReturn;
                                        }
                                    }

                                    // Pallets are used in the order the store returns them. Each
                                    // one takes what it can until the line is covered.
                                    foreach (var palette in palettesquirestent)
                                    {
                                        Preparation_Contenu newpc = new Preparation_Contenu
                                        {
                                            Quantite = apreparer > palette.Quantite_Restante ? palette.Quantite_Restante.Value : apreparer,
                                            Adresse_Depot = palette.Adresse_Depot,
                                            Commande_Client = selectedItem.Identifiant,
                                            Date_Picking = DateTime.Now,
                                            Detail_Commande_Client = item.Identifiant,
                                            Lot = palette.Lot.Value,
                                            Palette = palette.Identifiant,
                                            Preparateur = ShellViewModel.Current.ConnectedUser.Identifiant,
                                        };
                                        // Converts the units into parcels and pallets. A null or 0
                                        // pack size is replaced by 1, so there is no division by
                                        // zero. For example, 120 units with 12 per parcel give 10
                                        // parcels.
                                        newpc.Quantite_Colis = newpc.Quantite / (item.PCB_Colis == 0 ? 1 : item.PCB_Colis ?? 1);
                                        newpc.Quantite_Palette = newpc.Quantite / (item.PCB_UVC_Palette == 0 ? 1 : item.PCB_UVC_Palette ?? 1);
                                        var newentityid = await DataAccessService.Current.Preparation_ContenuDataStore.AddEntityAsync(newpc);
                                        if (newentityid.Item1)
                                        {
                                            // The remaining need only goes down after a successful
                                            // save, so a failed pallet is not counted.
                                            apreparer -= newpc.Quantite;
                                            message += Environment.NewLine + "Article " + (item.Code_Article ?? item.Code_Article_Temp) + " : " + newpc.Quantite + " UVC retiré(s) de l'adresse " + palette.MappedInformation_Adresse_Depot + Environment.NewLine + "Lot : " + palette.MappedInformation_Lot;
                                        }
                                        else
                                        {
                                            // A failed save stops the whole preparation. Contents
                                            // that were already created stay in place.
                                            MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la préparation, merci de contacter l'administrateur pour nettoyer les quais.", true);
                                            return toReturn;
                                        }

                                        // Stops once the line is covered, so no further pallet is
                                        // touched. In the 50-unit example, the loop ends after the
                                        // second pallet.
                                        if (apreparer == 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // All the lines picked are shown together in a single message.
                                MessageBoxService.Current.ShowMessageBoxInformation(message, true);
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation("Fonctionnalité uniquement disponible pour le dépôt échantillon.", true);
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("Aucune commande selectionnée", true);
                    }
                    // Runs for any selected order, whichever branch ran above. It reloads the
                    // order to read the remaining quantity after the new preparation contents were
                    // saved.
                    if (selectedItem != null)
                    {
                        var cmdcli = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(selectedItem.Identifiant);
                        // A fully prepared order, with less than 1 left, is flagged as gone on the
                        // truck.
                        if (cmdcli.Reste_A_Preparer < 1)
                        {
                            if (cmdcli.Parti_Camion != true)
                            {
                                cmdcli.Parti_Camion = true;
                            }
                        }

                        // The reloaded order is saved whether or not the flag changed.
                        await DataAccessService.Current.Commande_ClientDataStore.UpdateEntityAsync(cmdcli);
                    }
                }
            }
            return toReturn;
        }

        protected async Task PreparerAsync()
        {
            IsLoading = true;
            var toReturn = await PreparerAsync(this.SelectedItems);
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Single-order entry point for renumbering.
        /// </summary>
        public static async Task RenommerCommandeAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await RenommerCommandeAsync(selectedItems);
        }

        /// <summary>
        /// Replaces the order number with one typed by the user. The number must match the expected
        /// pattern, be confirmed, and be free. The saved id is returned for the refresh.
        /// </summary>
        public static async Task<List<long>> RenommerCommandeAsync(IEnumerable<Vue_Commande_Client_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            if (selectedItems != null)
            {
                if (selectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Merci de ne sélectionner qu'une commande.", true);
                }
                else
                {
                    var saisie = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Merci de saisir un nouveau numéro de commande :", true);

                    if (saisie.Item1)
                    {
                        // Requires "CDC" at the start, followed by exactly eight digits and a word
                        // boundary. "CDC12345678" matches and "CDC12345678-A" also matches.
                        // "CDC1234567" fails, and so does "CDC123456789", because the ninth digit
                        // leaves no boundary.
                        Regex regex = new Regex(@"^CDC[0-9]{8}\b");
                        if (regex.IsMatch(saisie.Item2))
                        {
                            if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes vous sûr de vouloir valider ce numéro de commande?" + Environment.NewLine + saisie.Item2 + Environment.NewLine + "Attention aucun retour en arrière ne sera possible!", true))
                            {
                                // Checks that no other order already uses this number before
                                // anything is changed.
                                var dispo = await DataAccessService.Current.Commande_ClientDataStore.TestNumeroDispoAsync(saisie.Item2);
                                if (dispo)
                                {
                                    var commande = selectedItems.FirstOrDefault();
                                    // The new number is written on the list row and saved from
                                    // there.
                                    commande.Numero = saisie.Item2;
                                    var testsave = await DataAccessService.Current.Commande_ClientDataStore.UpdateEntityAsync(commande);
                                    if (testsave.Item1)
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Renumérotation effectuée avec succès.", true);
                                        await ChatGenerator.GenerateAndInsertChatAutomatic("Changement de Numéro", testsave.Item2, (chat, id) => chat.Commande = id);
                                        toReturn.Add(testsave.Item2);
                                    }
                                    else
                                    {
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur lors de la mise à jour du numéro de la commande.Merci de réessayer plus tard.", true);
                                    }
                                }
                                else
                                {
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Ce numéro est déjà utilisé, merci de supprimer l'autre commande ou de chosiir un autre numéro.", true);
                                }
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Format de Numéro de commande invalide (le format doit être du type : CDC00000000", true);
                        }
                    }
                }
            }
            return toReturn;
        }

        protected async Task RenommerCommandeAsync()
        {
            IsLoading = true;
            var toReturn = await RenommerCommandeAsync(this.SelectedItems);
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

        /// <summary>
        /// Instance wrapper for the mail action. It refreshes the returned id, even though opening
        /// a mail does not change the order.
        /// </summary>
        protected async Task CreateMailAsync()
        {
            IsLoading = true;
            var toReturn = await CreateMailAsync(this.SelectedItems);
            IsLoading = false;

            await toReturn?.ForEachAsync_Securise(async x => await RefreshList_UpdateItem(x));
        }

         /// <summary>
         /// Single-order entry point for opening a mail.
         /// </summary>
         public static async Task CreateMailAsync(Vue_Commande_Client_List selectedItem)
        {
            List<Vue_Commande_Client_List> selectedItems = new List<Vue_Commande_Client_List>();

            if (selectedItem != null)
            {
                selectedItems.Add(selectedItem);
            }

            await CreateMailAsync(selectedItems);
        }

        /// <summary>
        /// Opens a new mail for one order through OutlookManipulator. The recipient is a fixed
        /// orders mailbox, and the subject holds the order's tracking tag and number. The id is
        /// returned once the call has been made, without waiting for the mail to be sent.
        /// </summary>
        public static async Task<List<long>> CreateMailAsync(IEnumerable<Vue_Commande_Client_List> selectedItems)
        {
            List<long> toReturn = new List<long>();

            if (selectedItems?.Count() > 1)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un seul élément", true);
                return toReturn;
            }

            var selectedItem = selectedItems?.FirstOrDefault();
            if (selectedItem != null)
            {
                // The subject starts with the tracking tag built from the "CDC" prefix and the
                // order id, followed by a space and the number. An empty string is used when there
                // is no number.
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(
                    string.Empty,
                    "orders@company.example;",
                    SelvoFen.Constants.SuiviTags.GetTag("CDC", selectedItem.Identifiant) + " " + (selectedItem.Numero ?? string.Empty),
                    null,
                    string.Empty);
                toReturn.Add(selectedItem.Identifiant);
                return toReturn;
            }

            return toReturn;
        }
        #endregion Actions
    }
}
