/*
 * Turns a reclamation into a client invoice addressed to its supplier. It first checks that a
 * supplier is set and also exists as a client. If there are unsaved changes it offers to save them
 * instead, and arranges for the saved record to reopen. Otherwise it fills a new invoice editor
 * with one line per claimed order line plus a supplement line. It then recalculates the totals and
 * navigates to that editor.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        private async Task ReclamerAuFournisseurCommandAsync(bool testChanges)
        {
            // Each failed check shows a message and ends the method without building anything.
            if (Fournisseur.Value == null)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Aucune facturation possible car le fournisseur n'est pas défini", true);
            }
            else if (await DataAccessService.Current.ClientDataStore.GetViewItemAsync(Fournisseur.Value.Identifiant) == null)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Aucune facturation possible car le fournisseur n'est pas disponible en tant que 'client'", true);
            }
            else
            {
                // testChanges lets the reopened form skip this prompt; with false, the invoice is
                // built even if changes are pending.
                if (HasChanges && testChanges)
                {
                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer la réclamation avant de créer la facture ?", true))
                    {
                        // After the save, this callback reloads the saved reclamation by id and
                        // returns a new editor for it. That editor's load action calls
                        // GenererFactureFournisseurCommandAsync(false). If the saved item cannot
                        // be found, the callback returns null.
                        GetMyOwnFormToComeBackOnForm = async (long id) =>
                        {
                            var itemSaved = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(id);
                            if (itemSaved != null)
                            {
                                return new LazyViewModel<ReclamationEditItemViewModel>(() => new ReclamationEditItemViewModel(itemSaved, null, async (edititemvm) => { await (edititemvm as ReclamationEditItemViewModel).GenererFactureFournisseurCommandAsync(false); })) { };
                            }

                            return null;
                        };

                        await ValidateAndComeBackCommand.Execute();
                    }

                    // Whether the user accepts or declines, no invoice is built in this pass.
                    return;
                }
                try
                {
                    IsLoading = true;

                    var toAdd = new Facture_ClientEditItemViewModel(null, false);

                    // The client and reclamation lists must be loaded before the lookups below can
                    // match anything.
                    await toAdd.WaitUntilEndOfLoadingAsync(true);

                    toAdd.Client.Value = toAdd.List_Client?.FirstOrDefault(x => x.Identifiant == Fournisseur?.Value?.Identifiant);
                    toAdd.Reclamation.Value = toAdd.List_Reclamation?.FirstOrDefault(x => x.Identifiant == Identifiant?.Value);
                    toAdd.Date_Facture.Value = null;

                    // Only lines with a nonzero supplier quantity and a linked order line are
                    // billed. A line with quantity 0 or no order line is skipped.
                    var lst = Reclamation_Contenus?.Where(x => x.Quantite_Reclamee_Fournisseur != 0d && x.Detail_Commande_Client != null);

                    foreach (Reclamation_ContenuItemViewModel item in lst)
                    {
                        var newDetail = new Detail_Facture_ClientItemViewModel(null, item.Detail_Commande_Client?.Identifiant, toAdd);
                        await newDetail.WaitUntilEndOfLoadingAsync();

                        // Matches are found by the order, then by the order line; if none is found,
                        // the property is left null.
                        newDetail.Commande_Client = newDetail.List_Commande_Client.FirstOrDefault(x => x.Identifiant == item.Detail_Commande_Client?.Commande_Client);
                        // The order's lines are loaded before the order line is looked up, because
                        // List_Detail_Commande_Client is searched right after this call.
                        await newDetail.LoadDetailsCommande_ClientAsync(newDetail.Commande_Client);
                        newDetail.Detail_Commande_Client = newDetail.List_Detail_Commande_Client.FirstOrDefault(x => x.Identifiant == item.Detail_Commande_Client?.Identifiant);

                        await newDetail.LoadValuesOfDetailAsync();
                        await newDetail.ExecuteWhenAnyForTva(newDetail?.TVA_Selected?.Identifiant);

                        await Task.Delay(250);

                        newDetail.Quantite = item.Quantite_Reclamee_Fournisseur;

                        await newDetail.LoadCPVAndPromoAsync();

                        // The claimed price is assigned after the CPV and promo load, so it is the
                        // last price written to the line.
                        newDetail.Prix_Unitaire = item.Prix_Reclame_Fournisseur;

                        toAdd.Detail_Facture_Clients.Add(newDetail);
                    }

                    var supplement = new Detail_Facture_ClientItemViewModel(null, null, toAdd);

                    await supplement.WaitUntilEndOfLoadingAsync();

                    // Picks the article code prefix from the supplement label, ignoring case.
                    // "Frais de Transport" contains "transport", so the prefix is "9900". Any
                    // other label, or a null one, gives "92100".
                    supplement.Article_Selected = supplement.List_Article.FirstOrDefault(x => x.Code_Article.StartsWith((Supplement_Fournisseur_Libelle?.Value ?? string.Empty).ToLower().Contains("transport") ? "9900" : "92100"));

                    await supplement.LoadValuesOfArticleAsync();

                    await Task.Delay(250);

                    supplement.Libelle_Complementaire = Supplement_Fournisseur_Libelle.Value;
                    supplement.Quantite = 1;
                    supplement.Prix_Unitaire = Supplement_Fournisseur_Prix.Value;

                    await supplement.LoadCPVAndPromoAsync();

                    // The supplement line is added every time, whatever its label or price.
                    toAdd.Detail_Facture_Clients.Add(supplement);

                    // Totals and the VAT summary are computed only after all lines have been
                    // added, so every line is counted.
                    await toAdd.LoadREP();

                    await toAdd.RecalculateFacture_Client_Total();

                    await toAdd.RecalculateRecapitulatifTva();

                    await new LazyViewModel<Facture_ClientEditItemViewModel>(() => toAdd).AutoNavigateAndCloseMyWindowAsync(this);

                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs on success and on any exception, so the loading state is always
                    // cleared.
                    IsLoading = false;
                }
            }
        }
    }
}
