/*
 * Lists transport orders in a CRUD page, with a filter for cancelled orders, printing in one or
 * two parts, and email sending and follow-up. It also offers marking an order as subcontracted or
 * excluded from FNP, and a delete that only sets the order's cancelled flag. Every read and save
 * goes through DataAccessService.Current.Ordre_TransportDataStore or TransporteurDataStore.
 * SelectedItem and SelectedItems drive every context-menu action. An order counts as two-part when
 * any content line has a Transitaire. That test picks the print parameters and the send path
 * alike.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Logistique
{
    public class Ordres_TransportPageViewModel : CrudPageViewModel<Vue_Ordre_Transport_List>
    {
        /// <summary>
        /// The list row is cast to Ordre_Transport to take its Numero as the document name; a null
        /// row gives a null name.
        /// </summary>
        public override string FuncForGED_DocumentName(Vue_Ordre_Transport_List item) => ((Ordre_Transport)item)?.Numero;
        public override string FuncForGED_DocumentFolder() => "OT";

        /// <summary>
        /// The base class identifies rows by Identifiant, the same key the data store methods below
        /// take.
        /// </summary>
        public override Func<Vue_Ordre_Transport_List, long> FuncToGetIdentifier() => (x) => x.Identifiant;

        /// <summary>
        /// Hands the base class a delegate that reloads one view row by its identifier from the
        /// transport order store.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(x);
        }

        #region Properties
        /// <summary>
        /// The Reactive attribute raises change notifications, which the WhenAnyValue subscription
        /// in the constructor needs in order to see changes.
        /// </summary>
        [Reactive]
        public bool OTAnnules { get; set; }
        #endregion

        #region SecurityKeys

        /// <summary>
        /// Add, edit and delete each map to their own transport order security key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Ordre_Transport_Ajouter;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Ordre_Transport_Modifier;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Ordre_Transport_Supprimer;
        }

        #endregion

        #region Constructor

        public Ordres_TransportPageViewModel()
            : base(ResourceKeys.Ordres_Transport_Page_Titre, SelvoFen.App.Enums.Rapports.Ordre_Transport)
        {
            // WhenAnyValue emits the current value at once on subscribe; Skip(1) drops that first
            // value so a search runs only when OTAnnules actually changes.
            this.WhenAnyValue(x => x.OTAnnules).Skip(1).Subscribe(async x => await SearchCommandAsync(true));

            // Called last so the base class finishes setup after this subscription exists.
            EndConstructor();
        }

        public async override void SetLegende()
        {
            // Rows with the invoiced state are keyed to hot pink in the page legend.
            AddLegende("Facturée", Brushes.HotPink);
        }

        public async override Task<Dictionary<string, object>> GetMoreParametersRapportImpression()
        {
            // Content lines of the selected order; a null result from the store becomes an empty
            // list, so Any below is false rather than throwing.
            List<Vue_Ordre_Transport_Contenu_List> lotc = (await DataAccessService.Current.Ordre_TransportDataStore.GetOrdre_Transport_ContenusAsync((Ordre_Transport)SelectedItem))?.ToList() ?? new List<Vue_Ordre_Transport_Contenu_List>();

            Dictionary<string, object> param = new Dictionary<string, object>();
            // First print pass: TransitaireON is 1 when at least one content line names a
            // Transitaire, else 0.
            int isTransitaire = lotc.Any(x => ((Ordre_Transport_Contenu)x).Transitaire != null) ? 1 : 0;
            param.Add("TransitaireON", isTransitaire);
            //We Force to use RapportImpression2 then I can have the name of the second order if exist
            this.RapportImpression2 = isTransitaire != 0 ? Rapports.Ordre_Transport : (Rapport)null;
            return param;
        }
        /// <summary>
        /// Second print pass, the same as the first except that TransitaireON is 2. A two-part
        /// order thus prints part 1 and then part 2, and a single-part order prints once with 0.
        /// </summary>
        public async override Task<Dictionary<string, object>> GetMoreParametersRapportImpression2()
        {
            List<Vue_Ordre_Transport_Contenu_List> lotc = (await DataAccessService.Current.Ordre_TransportDataStore.GetOrdre_Transport_ContenusAsync((Ordre_Transport)SelectedItem))?.ToList() ?? new List<Vue_Ordre_Transport_Contenu_List>();

            Dictionary<string, object> param = new Dictionary<string, object>();
            int isTransitaire = lotc.Any(x => ((Ordre_Transport_Contenu)x).Transitaire != null) ? 2 : 0;
            param.Add("TransitaireON", isTransitaire);
            //We Force to use RapportImpression2 then I can have the name of the second order if exist
            this.RapportImpression2 = isTransitaire != 0 ? Rapports.Ordre_Transport : (Rapport)null;
            return param;
        }

        #endregion

        #region Overrides

        protected async override Task<IEnumerable<Vue_Ordre_Transport_List>> GetAllItemsAsync(CancellationToken cts)
        {
            // With OTAnnules checked every order is returned, cancelled ones included.
            if (OTAnnules)
            {
                return await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemsAsync();
            }
            else
            {
                // Otherwise rows with Annule true are filtered out, which hides orders that
                // DeleteAsync has marked. A null list from the store stays null.
                return (await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemsAsync())?.Where(ot => ((Ordre_Transport)ot).Annule == false);
            }
        }

        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // No entity is passed, so the edit view model starts a new order; it is built only
            // when the factory lambda runs.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Ordre_TransportEditItemViewModel(null)));
        }

        /// <summary>
        /// Asks for a subcontractor name and saves it with the current time on the selected order.
        /// It returns null in every path, so callers cannot tell success from cancel.
        /// </summary>
        public async Task<long?> AjouterSousTraitantAsync()
        {
            Vue_Ordre_Transport_List selectedItem = SelectedItem;
            if (selectedItem != null)
            {
                Tuple<bool, string> sstraitant = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Merci d'indiquer le nom du sous traitant");
                // Item1 is the dialog confirmation; an empty name is refused, but whitespace
                // passes.
                if (sstraitant.Item1 && sstraitant.Item2 != string.Empty)
                {
                    ((Ordre_Transport)selectedItem).Sous_Traitant = sstraitant.Item2;
                    ((Ordre_Transport)selectedItem).Date_Sous_Traitant = DateTime.Now;
                    // Item1 reports whether the save succeeded, and Item2 is the id used to link
                    // the automatic chat entry.
                    Tuple<bool, long> sssoutraitant = await DataAccessService.Current.Ordre_TransportDataStore.UpdateEntityAsync((Ordre_Transport)selectedItem);
                    if (sssoutraitant.Item1)
                    {
                        // The automatic chat entry is tied to the order by setting its
                        // Ordre_Transport to the saved id.
                        await ChatGenerator.GenerateAndInsertChatAutomatic("Ajout Sous Traitant", sssoutraitant.Item2, (chat, id) =>
                        {
                            ((CHAT)chat).Ordre_Transport = id;
                        });
                        FlyoutService.Current.ShowFlyout("OK", "Vous avez bien ajouté le sous traitant " + sstraitant.Item2 + " à votre OT " + ((Ordre_Transport)selectedItem).Numero + ".");

                    }
                    else
                    {
                        FlyoutService.Current.ShowFlyout("Erreur", "Erreur lors de la sauvegarde de l'OT, veuillez réessayer ulterieurement.");
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Builds an HTML follow-up mail over all selected rows and opens it addressed to the first
        /// row's carrier. The impression parameter is not read here.
        /// </summary>
        protected async Task EnvoiSuiviAsync(bool impression = true)
        {
            string msg = string.Empty;
            // Nothing happens when the selection is null or empty.
            if (SelectedItems?.Count() > 0)
            {
                //We suppose that the date is the same for each line, in other case we choose the next day for security for the carrier.
                DateTime datelivraison = SelectedItems.FirstOrDefault().MappedInformation_Date_Livraison ?? DateTime.Today.AddDays(1);

                // Wording switches between singular and plural on the number of selected rows.
                msg = "Bonjour,<br />Voici un rappel de " + (SelectedItems?.Count() == 1 ? "votre livraison" : "vos livraisons") + " pour le " + datelivraison.ToString("dd/MM/yyyy") + "<br /><br />";
                msg += @"<table Border=1>
                        <thead>
                        <tr>
                          <th scope=""col"">Numéro</th>
                          <th scope=""col"">Date Chargement</th>
                          <th scope=""col"">Date Livraison</th>
                          <th scope=""col"">Départ</th>
                          <th scope=""col"">Client</th>
                          <th scope=""col"">Arrivée</th>
                          <th scope=""col"">ADV</th>
                          <th scope=""col"">Montant</th>
                        </tr>
                      </thead>
                    <tbody>";
                // One table row per selected order. Null loading or delivery dates leave the cell
                // empty, and Montant_Total is written with two decimals in the current culture's
                // currency format.
                foreach (Vue_Ordre_Transport_List item in SelectedItems)
                {
                    msg += @"<tr>
                              <th scope=""row"">" + ((Ordre_Transport)item).Numero + @"</th>
                              <td>" + item.MappedInformation_Date_Chargement?.ToString("dd/MM/yyyy") + @"</td>
                              <td>" + item.MappedInformation_Date_Livraison?.ToString("dd/MM/yyyy") + @"</td>
                              <td>" + item.MappedInformation_Depart + @"</td>
                              <td>" + ((Ordre_Transport)item).MappedInformation_Client_Dynamique + @"</td>
                              <td>" + item.MappedInformation_Arrivee + @"</td>
                              <td>" + item.MappedInformation_ADV + @"</td>
                              <td>" + ((Ordre_Transport)item).Montant_Total.ToString("C2") + @"</td>
                            </tr>";
                }
                msg += "</tbody></table> <br /><br />Merci de confirmer";

                // Only the first selected row's Transporteur is looked up. Its
                // Email_Ordre_Transport becomes the recipient, or null when no carrier is found.
                Entreprise transporteur = (Entreprise)await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(((Ordre_Transport)SelectedItems?.FirstOrDefault())?.Transporteur);
                OutlookManipulator.OpenNewMailAndTestOutlookInstalled(transporteur?.Email_Ordre_Transport, null, "Suivi Livraison " + datelivraison.ToString("dd/MM/yyyy"), null, msg);
            }
        }


        /// <summary>
        /// Sends the selected order to its carrier by email, as two orders when a content line has
        /// a Transitaire and as one otherwise. Each path checks the carrier lookups and the order
        /// email address before asking for confirmation.
        /// </summary>
        protected async Task SendAsync(bool impression = true)
        {
            Vue_Ordre_Transport_List selectedItem = SelectedItem;
            if (selectedItem != null)
            {
                // Content lines decide the path: any line with a Transitaire means parts 1 and 2
                // go to two different companies.
                var lotc = (await DataAccessService.Current.Ordre_TransportDataStore.GetOrdre_Transport_ContenusAsync((Ordre_Transport)selectedItem))?.ToList();
                Vue_Transporteur_List transitaire = null;
                if (lotc.Any(x => ((Ordre_Transport_Contenu)x).Transitaire != null))
                {
                    // A missing Transporteur becomes 0 for the lookup; the null check below treats
                    // a failed lookup as no carrier.
                    Vue_Transporteur_List transporteur = await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(((Ordre_Transport)selectedItem)?.Transporteur ?? 0);
                    // Only the first content line with a Transitaire supplies the second
                    // recipient, even if other lines name another one.
                    transitaire = await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(((Ordre_Transport_Contenu)lotc.FirstOrDefault(x => ((Ordre_Transport_Contenu)x).Transitaire != null))?.Transitaire ?? 0);

                    // Both companies must exist and both must have an order email, otherwise a
                    // message explains which is missing and nothing is sent.
                    if (transporteur != null && transitaire != null)
                    {
                        if (!string.IsNullOrEmpty(((Entreprise)transporteur).Email_Ordre_Transport) && !string.IsNullOrEmpty(((Entreprise)transitaire).Email_Ordre_Transport))
                        {
                            //Demande d'impression pour generer les 2 pdf même la première fois (1)
                            await ReportingService.Current.ShowReportAsync(Rapports.Ordre_Transport, false, selectedItem.Identifiant);

                            // The prompt names the numbers with suffixes -1 and -2 and the company
                            // names, so the user confirms both recipients at once.
                            if (await MessageBoxService.Current.ShowMessageBoxAndWaitReponseNotTopMostAsync("Souhaitez-vous rééllement envoyer l'ordre de transport " + ((Ordre_Transport)selectedItem).Numero + "-1 au transporteur " + ((Entreprise)transporteur).Raison_Sociale + " et l'ordre de transport " + ((Ordre_Transport)selectedItem).Numero + "-2 au transporteur " + ((Entreprise)transitaire).Raison_Sociale + " ?"))
                            {
                                // Part 1 goes to the carrier and part 2 to the Transitaire. The
                                // second send runs even if the first fails, and each failure gets
                                // its own message.
                                bool resultT1 = await DataAccessService.Current.Ordre_TransportDataStore.SendCommandeAsync((Ordre_Transport)selectedItem, ShellViewModel.Current.ConnectedUser.Identifiant, 1, impression);
                                bool resultT2 = await DataAccessService.Current.Ordre_TransportDataStore.SendCommandeAsync((Ordre_Transport)selectedItem, ShellViewModel.Current.ConnectedUser.Identifiant, 2, impression);

                                if (!resultT1)
                                {
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans l'envoi de votre ordre de transport " + ((Ordre_Transport)selectedItem).Numero + "-1, contactez votre administrateur.");
                                }
                                if (!resultT2)
                                {
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans l'envoi de votre ordre de transport " + ((Ordre_Transport)selectedItem).Numero + "-2, contactez votre administrateur.");
                                }
                                // The row is refreshed and success shown only when both sends
                                // worked; a partial failure leaves the list row as it was.
                                if (resultT2 && resultT1)
                                {
                                    await RefreshList_UpdateItem(selectedItem.Identifiant);
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Les ordres de transport ont bien été envoyés.");
                                }
                            }

                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun email pour l'envoi des Ordres de Transport renseignée, veuillez aller renseigner une adresse au préalable dans la fiche Transporteur (Onglet Communication).");
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun Transporteur associé à votre Ordre de Transport, envoi impossible.");
                    }
                }
                else
                {
                    //Si pas de transitaire on envoie que le 1

                    transitaire = await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(((Ordre_Transport)selectedItem)?.Transporteur ?? 0);

                    // In this branch the variable transitaire holds the order's own Transporteur,
                    // and part number 0 below sends the order as a single document.
                    if (transitaire != null)
                    {
                        if (!string.IsNullOrEmpty(((Entreprise)transitaire).Email_Ordre_Transport))
                        {
                            //Demande d'impression pour generer les 2 pdf même la première fois (1)
                            await ReportingService.Current.ShowReportAsync(Rapports.Ordre_Transport, false, selectedItem.Identifiant);

                            // Missing number or company name is shown with a placeholder text
                            // instead of failing the prompt.
                            if (await MessageBoxService.Current.ShowMessageBoxAndWaitReponseNotTopMostAsync("Souhaitez-vous rééllement envoyer l'ordre de transport " + (((Ordre_Transport)selectedItem)?.Numero ?? "%%Pas de numéro%%") + " au transporteur " + (((Entreprise)transitaire)?.Raison_Sociale ?? "%%Pas de raison sociale%%") + " ?"))
                            {
                                // Without a shell or connected user the sender id becomes 0.
                                if (!await DataAccessService.Current.Ordre_TransportDataStore.SendCommandeAsync((Ordre_Transport)selectedItem, ShellViewModel.Current?.ConnectedUser?.Identifiant ?? 0, 0, impression))
                                {
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Erreur dans l'envoi de votre ordre de transport, contactez votre administrateur.");
                                }
                                else
                                {
                                    await RefreshList_UpdateItem(selectedItem.Identifiant);
                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'ordre de transport a bien été envoyé.");
                                }
                            }

                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun email pour l'envoi des Ordres de Transport renseignée, veuillez aller renseigner une adresse au préalable dans la fiche Transporteur (Onglet Communication).");
                        }
                    }
                    else
                    {
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun Transporteur associé à votre Ordre de Transport, envoi impossible.");
                    }
                }
            }
        }

        /// <summary>
        /// Static so it can be called with any row. It flips NPFNP rather than setting it, so a
        /// second call on the same order brings back the earlier value.
        /// </summary>
        public static async Task<long?> ExclureFNPAsync(Vue_Ordre_Transport_List selectedItem)
        {
            if (selectedItem != null)
            {
                ((Ordre_Transport)selectedItem).NPFNP = !((Ordre_Transport)selectedItem).NPFNP;
                // Item1 tells whether the save succeeded, and Item2 is the saved id used for the
                // chat link.
                Tuple<bool, long> result = await DataAccessService.Current.Ordre_TransportDataStore.UpdateEntityAsync((Ordre_Transport)selectedItem);
                if (result.Item1)
                {
                    await ChatGenerator.GenerateAndInsertChatAutomatic("Exclusion FNP", result.Item2, (chat, id) => { ((CHAT)chat).Ordre_Transport = id; });

                    FlyoutService.Current.ShowFlyout("OK", "Votre OT " + ((Ordre_Transport)selectedItem).Numero + " a bien été exclu des FNP.");

                    // On success the order's Identifiant is returned so callers can refresh that
                    // one row; a failed save or a null row returns null.
                    return selectedItem.Identifiant;
                }
                else
                {
                    FlyoutService.Current.ShowFlyout("Erreur", "L'OT n'a pu être exclue des FNP, veuillez réessayer ulterieurement");
                }
            }
            return null;
        }
        /// <summary>
        /// Runs the toggle on the current selection and refreshes only the changed row, skipping
        /// the refresh when nothing was saved.
        /// </summary>
        protected async Task ExclureFNPAsync()
        {
            long? result = await ExclureFNPAsync(SelectedItem);
            if (result != null)
                await RefreshList_UpdateItem(result);
        }

        /// <summary>
        /// Reloads the order from the store by Identifiant (0 when the row is null) instead of
        /// using the list row. It then opens the editor on the result of Cloner.Clone, not on the
        /// loaded instance.
        /// </summary>
        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Ordre_Transport_List item)
        {
            Vue_Ordre_Transport_List viewItem = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Ordre_Transport itemDuplicate = Cloner.Clone(viewItem);

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Ordre_TransportEditItemViewModel(itemDuplicate)));
        }

        /// <summary>
        /// Also reloads by Identifiant, but passes the loaded entity itself to the editor. The
        /// conversion to Ordre_Transport happens in the assignment.
        /// </summary>
        protected async override Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Ordre_Transport_List item)
        {
            Vue_Ordre_Transport_List viewItem = await DataAccessService.Current.Ordre_TransportDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Ordre_Transport itemUpdate = viewItem;

            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Ordre_TransportEditItemViewModel(itemUpdate)));
        }

        /// <summary>
        /// Deletion marks the order as cancelled and saves it rather than removing the record. The
        /// result is the save's success flag, or false for an invoiced order.
        /// </summary>
        protected async override Task<bool?> DeleteAsync(Vue_Ordre_Transport_List item)
        {
            if (item != null)
            {
                // Invoiced orders are refused with an information box and false, before any
                // question or save.
                if (item.MappedInformation_Facturee)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("WouhWouhWouh, ceci est une descente de police, vous essayez de supprimer un OT facturé, vous allez finir en prison avec ce genre de comprtement", true);
                    return false;
                }
                // The warning question appears only for orders already sent; short-circuit
                // evaluation skips it otherwise.
                if (((Ordre_Transport)item)?.Envoye == true && MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Souhaitez vous prévenir le transporteur de l'annulation de cet OT?"))
                {
                    // The store sends the cancellation mail; the confirmation message says the
                    // Transitaire is warned too when there is one.
                    if (await DataAccessService.Current.Ordre_TransportDataStore.WarningTransporteurDeleteAsync(item?.Identifiant ?? 0))
                    {
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Le transporteur a été averti par mail de l'annulation de l'OT " + ((Ordre_Transport)SelectedItem).Numero + " (Le Transitaire également le cas échéant)");
                    }
                }

                ((Ordre_Transport)item).Annule = true;
            }

            // The save runs after the flag is set; once saved, the row disappears from the list
            // unless OTAnnules is checked.
            Tuple<bool, long> result = await DataAccessService.Current.Ordre_TransportDataStore.UpdateEntityAsync((Ordre_Transport)item);
            return result.Item1;
        }

        /// <summary>
        /// Adds counts of linked supplier transport invoice lines and complaints for the delete
        /// check, with a null list counted as 0. Dictionary.Add throws if the incoming dictionary
        /// already holds either key.
        /// </summary>
        protected async override Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Ordre_Transport_List item)
        {
            listAssociations.Add("Facture Transport Contenu(s)", (await DataAccessService.Current.Ordre_TransportDataStore.GetDetail_Facture_Fournisseur_Transports((Ordre_Transport)item))?.Count() ?? 0);
            listAssociations.Add("Réclamation(s)", (await DataAccessService.Current.ReclamationDataStore.GetItemsOfOTAsync(((Ordre_Transport)item).Identifiant))?.Count() ?? 0);
            return listAssociations;
        }

        /// <summary>
        /// Five context-menu entries; each lambda ignores its argument and works on the current
        /// selection.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Envoyer par mail", FontAwesomeIcon.Ban, async x => await SendAsync(), true),
                GenerateActionSupplementaire("Envoyer par mail (Sans Impression)", FontAwesomeIcon.Ban, async x => await SendAsync(false), true),
                GenerateActionSupplementaire("Envoie Suivi", FontAwesomeIcon.PaperPlane, async x => await EnvoiSuiviAsync(), true),
                GenerateActionSupplementaire("Exclure FNP", FontAwesomeIcon.Ban, async x => await ExclureFNPAsync(), true),
                GenerateActionSupplementaire("Sous Traitant", FontAwesomeIcon.SortAsc, async x => await AjouterSousTraitantAsync(), true),
    } ;
        }

        #endregion
    }
}
