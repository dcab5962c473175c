/*
 * Builds a customer credit note, and then a corrective customer invoice, from a reclamation's
 * contents. GenererAvoirClientCommandAsync runs a chain of checks in order, and only the first one
 * that matches takes effect. One check offers to save unsaved changes and reopens the form with a
 * callback that reruns the method. The full path copies the first content's invoice into a
 * cancelling credit note, saves it, then prefills a replacement invoice. When a credit note
 * already exists but no invoice does, only the replacement invoice is prefilled. Both paths rely
 * on each loaded child view model finishing its loading before lookups in its lists.
 */
using DynamicData;

using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;

using ReactiveUI;

using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        # region Methodes
        /// <summary>
        /// Runs the reclamation's credit-note generation; testChanges true asks about unsaved
        /// changes first, while false skips that question, as the reopened form does through its
        /// callback. Reading the branches in order: no client, no credit request, both credit notes
        /// and invoices already linked, unbilled contents, contents not from a customer order,
        /// several invoices, then unsaved changes. When invoices exist but no credit note does,
        /// none of the final two branches matches and the method returns without a message.
        /// </summary>
        private async Task GenererAvoirClientCommandAsync(bool testChanges)
        {
            // Every branch sits behind this billing authorization; when it is refused, only the
            // flyout at the end is shown.
            if (await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync())
            {
                // Checked first because later steps look up the client by its Identifiant in the
                // new documents' client lists.
                if (this.Client.Value is null)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Aucune génération d'avoir possible car le client n'est pas défini.", true);
                }
                else
                if (this.Demande_Avoir_Client?.Value != true)
                {
                    // Demande_Avoir_Client being null or false both land here, since only an
                    // explicit true passes the check.
                    MessageBoxService.Current.ShowMessageBoxInformation("Votre réclamation ne nécessite pas d'avoir client.", true);
                }
                else
                if (this.List_Avoir_Client?.Any() == true && this.List_Facture_Client?.Any() == true)
                {
                    // Both lists must be non-empty to block; a reclamation with only credit notes
                    // passes through to the corrective-invoice branch further down.
                    MessageBoxService.Current.ShowMessageBoxInformation("Votre réclamation a déjà des avoirs financiers. Impossible d'en générer d'autres automatiquement.", true);
                }
                else
                if (Reclamation_Contenus?.Any(x => !(x.Quantite_Reclamee == 0 && x.Prix_Reclame == x.Detail_Facture_Client?.Prix_Unitaire) && x.Detail_Facture_Client is null) == true)
                {
                    // A content line is exempt when it claims quantity 0 at the invoiced unit
                    // price, that is, when nothing is actually claimed; every other line must
                    // point to an invoice detail.
                    MessageBoxService.Current.ShowMessageBoxInformation("Vos contenus n'ont pas été facturés au client. Aucun génération d'avoir possible.", true);
                }
                else
                if (Reclamation_Contenus?.Any(x => !(x.Quantite_Reclamee == 0 && x.Prix_Reclame == x.Detail_Facture_Client?.Prix_Unitaire) && x.Detail_Commande_Client is null) == true)
                {
                    // Same exemption as the previous check, but here the line must come from a
                    // customer order detail.
                    MessageBoxService.Current.ShowMessageBoxInformation("Vos contenus ne proviennent pas de commande client. Aucun génération d'avoir possible.", true);
                }
                else
                if (Reclamation_Contenus?.GroupBy(x => x.Facture_Client?.Identifiant).Count() > 1 && Reclamation_Contenus?.GroupBy(x => x.Facture_Client?.Identifiant).FirstOrDefault()?.Key.HasValue == true)
                {
                    // Groups the contents by invoice Identifiant. With contents from invoices 5
                    // and 7 there are two groups, the first key is 5, and this message shows. If
                    // the first group's key is null, meaning the first content has no invoice, the
                    // check passes even with several groups.
                    MessageBoxService.Current.ShowMessageBoxInformation("Votre réclamation porte sur plusieurs factures client, aucune automatisation possible pour cette génération d'avoir.", true);
                }
                else
                if (HasChanges && testChanges)
                {
                    // Answering no ends the method with nothing generated.
                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer la réclamation avant de générer l'avoir ?", true))
                    {
                        // Stored before validation so the form can be rebuilt from the saved id;
                        // the rebuilt view model receives a callback that reruns this method with
                        // testChanges false, so the save question is not asked again.
                        GetMyOwnFormToComeBackOnForm = async (id) => 
                        {
                            var itemSaved = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(id);

                            // A null result from the lookup makes the delegate return null instead
                            // of a form.
                            if (itemSaved is not null)
                            {
                                return new LazyViewModel<ReclamationEditItemViewModel>(
                                () => new ReclamationEditItemViewModel(
                                    itemSaved,
                                    null,
                                    async (edititemvm) => await (edititemvm as ReclamationEditItemViewModel).GenererAvoirClientCommandAsync(false)));
                            }
                            else
                                return null;
                        };

                        // Saving and coming back happen through this command, which runs after the
                        // delegate above has been set.
                        await ValidateAndComeBackCommand.Execute();
                    }
                }
                else
                if ((List_Facture_Client?.Count() ?? 0) < 1 && (List_Avoir_Client?.Count() ?? 0) < 1)
                {
                    // Asks for the credit-note date; Result false means the user cancelled and
                    // nothing further happens.
                    var response = new AskTypeRetourReclamationWindowViewModel(false);
                    await response.ShowTheWindow(null);

                    if (response.Result)
                    {
                        // The last posted invoice date sets the earliest allowed credit-note date,
                        // falling back to today when none is found.
                        var dateFactureComptabilisee = await DataAccessService.Current.Facture_ClientDataStore.GetLastFactureComptabiliseAsync() ?? DateTime.Today;

                        // Example: last posted invoice on 31/03 and chosen date 15/03 means
                        // rejection with the message below, unless the connected user's
                        // Identifiant is 1. No chosen date counts as today.
                        if ((response.Date_Avoir ?? DateTime.Today) >= dateFactureComptabilisee || ShellViewModel.Current.ConnectedUser.Identifiant == 1)
                        {
                            try
                            {
                                // Reset in the finally block whichever way this section ends.
                                this.IsLoading = true;
                                var isOnADifferenceDePrix = true;
                                // Waiting for loading fills List_Client, List_Categorie_Avoir and
                                // List_Reclamation, which the following lookups search by
                                // Identifiant.
                                var toAdd = new Avoir_ClientEditItemViewModel(null, true);
                                await toAdd.WaitUntilEndOfLoadingAsync(true);

                                toAdd.Client.Value = toAdd.List_Client?.FirstOrDefault(x => x.Identifiant == this.Client?.Value?.Identifiant);
                                toAdd.Categorie_Avoir.Value = toAdd.List_Categorie_Avoir?.FirstOrDefault(x => x.Identifiant == this.Categorie_Avoir?.Value?.Identifiant);
                                // Subcategories are fetched for the chosen category, or for id 0
                                // when no category is set, before the subcategory is matched.
                                toAdd.List_Sous_Categorie_Avoir = (await DataAccessService.Current.Sous_Categorie_AvoirDataStore.GetItemsOfCategorieAsync(toAdd?.Categorie_Avoir?.Value?.Identifiant ?? 0)).ToList();
                                toAdd.Sous_Categorie_Avoir.Value = toAdd.List_Sous_Categorie_Avoir?.FirstOrDefault(x => x.Identifiant == this.Sous_Categorie_Avoir?.Value?.Identifiant);
                                toAdd.Reclamation.Value = toAdd.List_Reclamation?.FirstOrDefault(x => x.Identifiant == this.Identifiant?.Value);
                                toAdd.Date_Avoir.Value = response?.Date_Avoir ?? DateTime.Today;
                                toAdd.Valide_Compta.Value = true;
                                // The invoice to cancel comes from the first content only. If
                                // there are no contents or that content has no invoice, the
                                // address lookup below throws and the catch block shows the error.
                                var factureAAnnuler = this.Reclamation_Contenus?.FirstOrDefault()?.Facture_Client;
                                var adresseOfFactureAAnnuler = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(factureAAnnuler.Adresse_Facturation);
                                // A new Adresse with only the address fields copied, so the credit
                                // note gets its own address record, saved and given an id further
                                // down.
                                var adresseFacturation = new Adresse
                                {
                                    Adresse1 = adresseOfFactureAAnnuler.Adresse1,
                                    Adresse2 = adresseOfFactureAAnnuler.Adresse2,
                                    Adresse3 = adresseOfFactureAAnnuler.Adresse3,
                                    Code_Postal = adresseOfFactureAAnnuler.Code_Postal,
                                    Ville = adresseOfFactureAAnnuler.Ville,
                                    Pays = adresseOfFactureAAnnuler.Pays,
                                };

                                var adresse = new AdresseEditItemViewModel(adresseFacturation);
                                toAdd.Adresse_Facturation.Value = adresse;

                                var detailsOfFactureAAnnuler = await DataAccessService.Current.Facture_ClientDataStore.GetDetails_Facture_ClientAsync(factureAAnnuler);

                                // Only invoice lines tied to a customer order detail are copied,
                                // and lines whose article is IsRep are skipped.
                                foreach (var item in detailsOfFactureAAnnuler.Where(x=>x.Detail_Commande_Client!=null))
                                {
                                    var doesItMatch = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item.Article);
                                    if (doesItMatch?.IsRep == true)
                                        continue;

                                    var toAddItemAvoir = new Avoir_Contenu_ClientItemViewModel();
                                    await toAddItemAvoir.WaitUntilEndOfLoadingAsync(false);
                                    // The invoice, its detail list and the detail itself are
                                    // matched by Identifiant in that order, each load depending on
                                    // the previous selection.
                                    toAddItemAvoir.Facture_Client = toAddItemAvoir.List_Facture_Client.FirstOrDefault(x => x.Identifiant == factureAAnnuler.Identifiant);
                                    await toAddItemAvoir.LoadDetails_FactureAsync(toAddItemAvoir.Facture_Client);
                                    toAddItemAvoir.Detail_Facture_Client = toAddItemAvoir.List_Detail_Facture_Client.FirstOrDefault(x => x.Identifiant == item.Identifiant);
                                    await toAddItemAvoir.LoadValuesOfDetailAsync();
                                    // The line's VAT processing runs on the selected rate,
                                    // followed by a 250 ms pause before the fields are assigned.
                                    await toAddItemAvoir.ExecuteWhenAnyForTva(toAddItemAvoir?.TVA_Selected?.Identifiant);
                                    await Task.Delay(250);
                                    toAddItemAvoir.Retour_Marchandise = false; // JE DIS QUE LES DIFFERENCES DE PRIX NE NECESSITENT PLUS DE RETOUR PAR DÉFAUT ! FFS
                                    // With isOnADifferenceDePrix true, the conditional yields 0,
                                    // so Quantite_Corrige is 0 and Quantite keeps the value loaded
                                    // from the invoice line.
                                    toAddItemAvoir.Quantite_Corrige = isOnADifferenceDePrix == false ? (toAddItemAvoir.Quantite = (item?.Quantite ?? 0) - this.Reclamation_Contenus.FirstOrDefault(x=>x.Detail_Facture_Client.Identifiant == item.Identifiant)?.Quantite_Reclamee ?? 0) : 0;
                                    toAdd.Avoir_Contenu_Clients.Add(toAddItemAvoir);
                                }

                                // Example: invoice F123, empty Echanges_Objet, no Numero_Client
                                // and Numero R45 give "Annulation Facture F123  Réclamation
                                // N°R45"; Numero_Client is preferred over Numero when both exist.
                                toAdd.Commentaire.Value = $"Annulation Facture {factureAAnnuler?.Numero ?? "Pas de Facture"} {this.Echanges_Objet?.Value ?? String.Empty} Réclamation N°{this.Numero_Client?.Value ?? this.Numero?.Value ?? String.Empty}";
                                await toAdd.LoadREP();
                                // Totals and the VAT summary are recalculated after every line is
                                // added and LoadREP has run.
                                await toAdd.RecalculateAvoir_Client_Total();
                                await toAdd.RecalculateRecapitulatifTva();

                                if (isOnADifferenceDePrix)
                                {
                                    // Saves the copied address first; its new id, or 0 if none
                                    // comes back, is written into the credit note's address before
                                    // saving.
                                    var result = await DataAccessService.Current.AdresseDataStore.AddEntityAsync(adresseFacturation);
                                    toAdd.Adresse_Facturation.Value.Identifiant.Value = result?.Item2 ?? 0;
                                    await Task.Delay(1500);
                                    // SaveAsync returns a pair: Item1 is success and Item2 is the
                                    // new credit note's id, which is then used to read back its
                                    // Numero for the message.
                                    var price = await toAdd.SaveAsync(true);

                                    if (price.Item1)
                                    {
                                        var avoir = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(price.Item2);

                                        // Declining leads to the else branch and no corrective
                                        // invoice is created.
                                        if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Annulation de la facture précédente effectuée avec succès ({avoir.Numero}). Validez pour la génération de la facture corrective."))
                                        {
                                            this.IsLoading = true;
                                            // Prefilled in the same way as the credit note, dated
                                            // with the same chosen date.
                                            var toAddFacture = new Facture_ClientEditItemViewModel(null, false);
                                            await toAddFacture.WaitUntilEndOfLoadingAsync(true);
                                            toAddFacture.Client.Value = toAddFacture.List_Client?.FirstOrDefault(x => x.Identifiant == this.Client?.Value?.Identifiant);
                                            toAddFacture.Reclamation.Value = toAddFacture.List_Reclamation?.FirstOrDefault(x => x.Identifiant == this.Identifiant?.Value);
                                            toAddFacture.Date_Facture.Value = response?.Date_Avoir ?? DateTime.Today;

                                            // Unlike the credit-note loop, this one does not
                                            // filter on Detail_Commande_Client, and it reads
                                            // the invoice line's Commande_Client below.
                                            foreach (var item in detailsOfFactureAAnnuler)
                                            {
                                                var doesItMatch = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item.Article);
                                                if (doesItMatch?.IsRep == true)
                                                    continue;

                                                var toAddFactureItem = new Detail_Facture_ClientItemViewModel(null, item.Detail_Commande_Client, toAddFacture);
                                                await toAddFactureItem.WaitUntilEndOfLoadingAsync(false);
                                                // The order and its detail are matched by
                                                // Identifiant from the invoice line, then the line's
                                                // values and VAT are loaded.
                                                toAddFactureItem.Commande_Client = toAddFactureItem.List_Commande_Client.FirstOrDefault(x => x.Identifiant == item.Commande_Client);
                                                await toAddFactureItem.LoadDetailsCommande_ClientAsync(toAddFactureItem.Commande_Client);
                                                toAddFactureItem.Detail_Commande_Client = toAddFactureItem.List_Detail_Commande_Client.FirstOrDefault(x => x.Identifiant == item.Detail_Commande_Client);
                                                await toAddFactureItem.LoadValuesOfDetailAsync();
                                                await toAddFactureItem.ExecuteWhenAnyForTva(toAddFactureItem?.TVA_Selected?.Identifiant);
                                                await Task.Delay(250);
                                                // Quantity and unit price are copied from the
                                                // cancelled invoice line, so the replacement starts
                                                // identical to it.
                                                toAddFactureItem.Quantite = item.Quantite;
                                                toAddFactureItem.Prix_Unitaire = item.Prix_Unitaire;
                                                // CPV and promotions are loaded first, then the
                                                // promotion and discount fields are overwritten with
                                                // the invoice's own values. A null
                                                // Promo_Supplementaire_Pourcentage becomes false.
                                                await toAddFactureItem.LoadCPVAndPromoAsync(false);
                                                toAddFactureItem.Promo = item.Promo;
                                                toAddFactureItem.Promo_Pourcentage = item.Promo_Pourcentage;
                                                toAddFactureItem.Promo_Supplementaire = item.Promo_Supplementaire;
                                                toAddFactureItem.Promo_Supplementaire_Pourcentage = item.Promo_Supplementaire_Pourcentage ?? false;
                                                toAddFactureItem.Remise_CPV = item.Remise_CPV;
                                                toAddFactureItem.Remise_Lissage = item.Remise_Lissage;
                                                toAddFactureItem.Remise_Volume_Logistique = item.Remise_Volume_Logistique;
                                                toAddFacture.Detail_Facture_Clients.Add(toAddFactureItem);
                                            }

                                            // Same composition as the credit note's comment, but
                                            // opening with "Remplace Facture" and an empty string
                                            // when the invoice number is missing.
                                            toAddFacture.Commentaire.Value = $"Remplace Facture {factureAAnnuler?.Numero ?? String.Empty} {this.Echanges_Objet?.Value ?? String.Empty} Réclamation N°{this.Numero_Client?.Value ?? this.Numero?.Value ?? String.Empty}";
                                            await toAddFacture.RecalculateFacture_Client_Total();
                                            
                                            await toAddFacture.RecalculateRecapitulatifTva();
                                            // Cleared before navigating away, and cleared again in
                                            // the finally block.
                                            this.IsLoading = false;
                                            // Opens the prefilled, unsaved invoice in its editor
                                            // and closes this window.
                                            await new LazyViewModel<Facture_ClientEditItemViewModel>(()=>toAddFacture).AutoNavigateAndCloseMyWindowAsync(this);
                                        }
                                        else
                                        {
                                            var itemSaved = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(this.id);

                                            if (itemSaved is not null)
                                            {
                                                new LazyViewModel<ReclamationEditItemViewModel>(() => new ReclamationEditItemViewModel(itemSaved, null, null));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A failed save stops here, before any replacement invoice
                                        // is made.
                                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Echec de l'annulation de la facture précédente, arrêt de la procédure d'avoir financier");
                                    }
                                }
                                else
                                {
                                    // Opens the unsaved credit note in its editor and closes this
                                    // window.
                                    await new LazyViewModel<Avoir_ClientEditItemViewModel>(() => toAdd).AutoNavigateAndCloseMyWindowAsync(this);
                                }
                            }
                            catch(Exception ex) 
                            { 
                                // Any exception from the steps above, including a missing invoice
                                // or address, ends here with its message.
                                MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la génération de l'avoir : " + ex.Message, true);
                            }
                            finally
                            {
                                this.IsLoading = false;
                            }
                        }
                        else
                        {
                            // The date is formatted as day/month/year in the message.
                            MessageBoxService.Current.ShowMessageBoxInformation($"La date renseignée doit être superieure ou égale au {dateFactureComptabilisee.ToString("dd/MM/yyyy")}");
                        }
                    }
                }
                else
                if ((List_Facture_Client?.Count() ?? 0) < 1)
                {
                    // Reached only when credit notes exist but no invoice, because the earlier
                    // checks ruled out the other cases.
                    try
                    {
                        if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("L'avoir d'annulation a déjà été fait. Validez pour la génération de la facture corrective."))
                        {
                            this.IsLoading = true;
                            var toAddFacture = new Facture_ClientEditItemViewModel(null, false);
                            await toAddFacture.WaitUntilEndOfLoadingAsync(true);
                            toAddFacture.Client.Value = toAddFacture.List_Client?.FirstOrDefault(x => x.Identifiant == this.Client?.Value?.Identifiant);
                            toAddFacture.Reclamation.Value = toAddFacture.List_Reclamation?.FirstOrDefault(x => x.Identifiant == this.Identifiant?.Value);
                            // Unlike the first path, no date is asked for, so the invoice date is
                            // left empty.
                            toAddFacture.Date_Facture.Value = null;
                            // Same first-content rule as the first path; a null invoice or address
                            // throws into the catch block below.
                            var factureAAnnuler = this.Reclamation_Contenus?.FirstOrDefault()?.Facture_Client;
                            var adresseOfFactureAAnnuler = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(factureAAnnuler.Adresse_Facturation);
                            var adresse = new AdresseEditItemViewModel(
                                new Adresse
                                {
                                    Adresse1 = adresseOfFactureAAnnuler.Adresse1,
                                    Adresse2 = adresseOfFactureAAnnuler.Adresse2,
                                    Adresse3 = adresseOfFactureAAnnuler.Adresse3,
                                    Code_Postal = adresseOfFactureAAnnuler.Code_Postal,
                                    Ville = adresseOfFactureAAnnuler.Ville,
                                    Pays = adresseOfFactureAAnnuler.Pays,
                                });
                            toAddFacture.Adresse_Facturation.Value = adresse;
                            var detailsOfFactureAAnnuler = await DataAccessService.Current.Facture_ClientDataStore.GetDetails_Facture_ClientAsync(factureAAnnuler);

                            // This loop copies every invoice line: it filters neither IsRep
                            // articles nor lines without an order detail.
                            foreach (var item in detailsOfFactureAAnnuler)
                            {
                                var toAddFactureItem = new Detail_Facture_ClientItemViewModel(null, item.Detail_Commande_Client, toAddFacture);
                                await toAddFactureItem.WaitUntilEndOfLoadingAsync(false);
                                toAddFactureItem.Commande_Client = toAddFactureItem.List_Commande_Client.FirstOrDefault(x => x.Identifiant == item.Commande_Client);
                                await toAddFactureItem.LoadDetailsCommande_ClientAsync(toAddFactureItem.Commande_Client);
                                toAddFactureItem.Detail_Commande_Client = toAddFactureItem.List_Detail_Commande_Client.FirstOrDefault(x => x.Identifiant == item.Detail_Commande_Client);
                                await toAddFactureItem.LoadValuesOfDetailAsync();
                                await toAddFactureItem.ExecuteWhenAnyForTva(toAddFactureItem?.TVA_Selected?.Identifiant);
                                await Task.Delay(250);
                                toAddFactureItem.Quantite = item.Quantite;
                                toAddFactureItem.Prix_Unitaire = item.Prix_Unitaire;
                                await toAddFactureItem.LoadCPVAndPromoAsync(false);
                                toAddFactureItem.Promo = item.Promo;
                                toAddFactureItem.Promo_Pourcentage = item.Promo_Pourcentage;
                                toAddFactureItem.Promo_Supplementaire = item.Promo_Supplementaire;
                                toAddFactureItem.Promo_Supplementaire_Pourcentage = item.Promo_Supplementaire_Pourcentage ?? false;
                                toAddFactureItem.Remise_CPV = item.Remise_CPV;
                                toAddFactureItem.Remise_Lissage = item.Remise_Lissage;
                                toAddFactureItem.Remise_Volume_Logistique = item.Remise_Volume_Logistique;
                                toAddFacture.Detail_Facture_Clients.Add(toAddFactureItem);
                            }

                            // Built in the same way as the first path's replacement-invoice
                            // comment.
                            toAddFacture.Commentaire.Value = $"Remplace Facture {factureAAnnuler?.Numero ?? String.Empty} {this.Echanges_Objet?.Value ?? String.Empty} Réclamation N°{this.Numero_Client?.Value ?? this.Numero?.Value ?? String.Empty}";
                            await toAddFacture.RecalculateFacture_Client_Total();
                            await toAddFacture.RecalculateRecapitulatifTva();
                            this.IsLoading = false;
                            // Opens the prefilled invoice and closes this window; nothing is saved
                            // here.
                            await new LazyViewModel<Facture_ClientEditItemViewModel>(()=>toAddFacture).AutoNavigateAndCloseMyWindowAsync(this);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Cleared both here and in the finally block, so the flag is reset before
                        // the error message is displayed.
                        this.IsLoading = false;
                        MessageBoxService.Current.ShowMessageBoxInformation("Erreur lors de la génération de la facture corrective : " + ex.Message, true);
                    }
                    finally
                    {
                        this.IsLoading = false;
                    }
                }
            }
            else
            {
                // Shown when the billing authorization check fails; nothing else runs.
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
            }
        }

        # endregion
    }
}
