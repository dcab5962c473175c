/*
 * Builds a client invoice addressed to the reclamation's carrier from the claimed contents of this
 * reclamation, then opens it for editing. It first checks that a carrier is set and exists as a
 * client, and asks for confirmation when no client credit note exists. When there are unsaved
 * changes it offers to save and rebuild the form, and generation runs again afterwards. Otherwise
 * it fills a new Facture_ClientEditItemViewModel with one line per claimed client-order line, one
 * per claimed supplier-only line and an optional carrier surcharge line. It then recomputes the
 * totals and navigates to the invoice while IsLoading is raised.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        /// <summary>
        /// testChanges is true for a user-triggered run; the rerun after saving passes false so the
        /// unsaved-changes prompt cannot loop.
        /// </summary>
        public async Task GenererFactureTransporteurCommandAsync(bool testChanges)
        {
            if (Transporteur.Value == null)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Aucune facturation possible car le transporteur n'est pas défini", true);
                return;
            }
            // The carrier's Identifiant is looked up in the client store, because the invoice can
            // only be addressed to a client record.
            Vue_Client_List result = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(new long?(Transporteur.Value.Identifiant), false);
            if (result == null)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Aucune facturation possible car le transporteur n'est pas disponible en tant que 'client'", true);
                return;
            }
            // An empty List_Avoir_Client only warns: the user may still go on, and declining ends
            // the method.
            if (!System.Linq.Enumerable.Any<Vue_Avoir_Client_List>(List_Avoir_Client) && !MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Aucun avoir client n'a été effectué, vous ne pourrez pas refacturer la marchandise au fournisseur, souhaitez vous quand même continuer?", true))
            {
                return;
            }
            // Both flags must be true; on that path the method always returns, whether or not the
            // user agrees to save.
            if (HasChanges & testChanges)
            {
                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer la réclamation avant de créer la facture ?", true))
                {
                    // The factory is stored before the save command runs. It receives the saved id
                    // and reloads the reclamation, returning null when it is not found. Otherwise
                    // it builds a fresh view model whose delegate reruns this method with false.
                    GetMyOwnFormToComeBackOnForm = new Func<long, Task<ILazyViewModel>>(async (long id) =>
                    {
                        Vue_Reclamation_List itemSaved = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(new long?(id), false);
                        if (itemSaved != null)
                        {
                            return new LazyViewModel<ReclamationEditItemViewModel>(() => new ReclamationEditItemViewModel(itemSaved, null, async (object edititemvm) =>
                            {
                                await (edititemvm as ReclamationEditItemViewModel).GenererFactureTransporteurCommandAsync(false);
                            }), false);
                        }
                        return null;
                    });
                    await ValidateAndComeBackCommand.Execute();
                }
                return;
            }
            try
            {
                // Only this try block raises IsLoading; the earlier returns leave it untouched.
                IsLoading = true;
                Facture_ClientEditItemViewModel toAdd = new Facture_ClientEditItemViewModel(null, false, null);
                await toAdd.WaitUntilEndOfLoadingAsync(true);
                // The client is matched by carrier Identifiant within the invoice's own list, so
                // it stays null if the list lacks that entry.
                toAdd.Client.Value = toAdd.List_Client?.FirstOrDefault((Vue_Client_List x) => x.Identifiant == Transporteur?.Value?.Identifiant);
                toAdd.Reclamation.Value = toAdd.List_Reclamation?.FirstOrDefault((Vue_Reclamation_List x) => x.Identifiant == Identifiant?.Value);
                toAdd.Date_Facture.Value = null;

                // Because this pass requires Detail_Commande_Client, the quantity tested is
                // Quantite_Reclamee. A line with 0 claimed is skipped even if its supplier
                // quantity is 5.
                foreach (Reclamation_ContenuItemViewModel item in Reclamation_Contenus?.Where(x => ((x.Detail_Commande_Client != null) ? x.Quantite_Reclamee : x.Quantite_Reclamee_Fournisseur) != 0.0 && x.Detail_Commande_Client != null))
                {
                    Detail_Facture_ClientItemViewModel detail_Facture_ClientItemViewModel = new Detail_Facture_ClientItemViewModel(null, item.Detail_Commande_Client?.Identifiant, toAdd);
                    await detail_Facture_ClientItemViewModel.WaitUntilEndOfLoadingAsync(false);
                    // The order and then its detail must be set in this sequence, since
                    // List_Detail_Commande_Client is filled by LoadDetailsCommande_ClientAsync
                    // from the chosen order.
                    detail_Facture_ClientItemViewModel.Commande_Client = detail_Facture_ClientItemViewModel.List_Commande_Client.FirstOrDefault((Vue_Commande_Client_List x) => x.Identifiant == item.Commande_Client?.Identifiant);
                    await detail_Facture_ClientItemViewModel.LoadDetailsCommande_ClientAsync(detail_Facture_ClientItemViewModel.Commande_Client);
                    detail_Facture_ClientItemViewModel.Detail_Commande_Client = detail_Facture_ClientItemViewModel.List_Detail_Commande_Client.FirstOrDefault((Vue_Detail_Commande_Client_List x) => x.Identifiant == item.Detail_Commande_Client?.Identifiant);
                    await detail_Facture_ClientItemViewModel.LoadValuesOfDetailAsync();
                    await Task.Delay(TimeSpan.FromMilliseconds(250.0));
                    if (!detail_Facture_ClientItemViewModel.Article_Selected.IsNotMarchandise)
                    {
                        // Merchandise articles get the rate whose Code is 9; for non-merchandise
                        // articles TVA_Selected is left as loading set it.
                        detail_Facture_ClientItemViewModel.TVA_Selected = detail_Facture_ClientItemViewModel.List_Taux_TVA.FirstOrDefault((Vue_Taux_TVA_List x) => ((Taux_TVA)x).Code == 9);
                    }
                    // The selected rate's Identifiant is passed on, or null when no rate is
                    // selected.
                    await detail_Facture_ClientItemViewModel.ExecuteWhenAnyForTva(detail_Facture_ClientItemViewModel?.TVA_Selected?.Identifiant);
                    await Task.Delay(TimeSpan.FromMilliseconds(250.0));
                    detail_Facture_ClientItemViewModel.Quantite = new double?((item.Detail_Commande_Client != null) ? item.Quantite_Reclamee : item.Quantite_Reclamee_Fournisseur);
                    // Client-order lines take their prices from LoadCPVAndPromoAsync, whereas
                    // supplier-only lines below set prices directly.
                    await detail_Facture_ClientItemViewModel.LoadCPVAndPromoAsync(false);
                    toAdd.Detail_Facture_Clients.Add(detail_Facture_ClientItemViewModel);
                }

                // This pass takes lines with no client detail but a supplier detail, so the
                // quantity tested and billed is Quantite_Reclamee_Fournisseur.
                foreach (Reclamation_ContenuItemViewModel item in Reclamation_Contenus?.Where(x => ((x.Detail_Commande_Client != null) ? x.Quantite_Reclamee : x.Quantite_Reclamee_Fournisseur) != 0.0 && x.Detail_Commande_Client == null && x.Detail_Commande_Fournisseur != null))
                {
                    Detail_Facture_ClientItemViewModel detail_Facture_ClientItemViewModel = new Detail_Facture_ClientItemViewModel(null, null, toAdd);
                    await detail_Facture_ClientItemViewModel.WaitUntilEndOfLoadingAsync(false);
                    detail_Facture_ClientItemViewModel.Commande_Client = null;
                    // The article is chosen by code prefix: "9900" when the supplier line's article text
                    // contains "transport" (case-insensitive), otherwise "92100". A null supplier
                    // article text makes ToLower throw, which the empty catch swallows, and no
                    // invoice opens.
                    detail_Facture_ClientItemViewModel.Article_Selected = detail_Facture_ClientItemViewModel.List_Article.FirstOrDefault((Vue_Article_List_Light x) => x.Code_Article.StartsWith((item.Detail_Commande_Fournisseur?.MappedInformation_Article).ToLower().Contains("transport") ? "9900" : "92100"));
                    if (detail_Facture_ClientItemViewModel.Article_Selected == null)
                    {
                        // When no article matches the prefix, the supplier line's own article is
                        // fetched by id, with 0 when it has none. It is added to the list so the
                        // selection by id below can find it.
                        Vue_Article_List_Light article = await DataAccessService.Current.ArticleDataStore.GetLightItemAsync(((Detail)item.Detail_Commande_Fournisseur)?.Article ?? default(long));
                        if (article != null)
                        {
                            detail_Facture_ClientItemViewModel.List_Article.Add(article);
                        }
                        // If the fetch returned nothing, Article_Selected stays null here.
                        detail_Facture_ClientItemViewModel.Article_Selected = detail_Facture_ClientItemViewModel.List_Article.FirstOrDefault((Vue_Article_List_Light x) => x.Identifiant == ((Detail)item.Detail_Commande_Fournisseur)?.Article);
                    }
                    await detail_Facture_ClientItemViewModel.LoadValuesOfArticleAsync();
                    await Task.Delay(TimeSpan.FromMilliseconds(250.0));
                    if (!detail_Facture_ClientItemViewModel.Article_Selected.IsNotMarchandise)
                    {
                        detail_Facture_ClientItemViewModel.TVA_Selected = detail_Facture_ClientItemViewModel.List_Taux_TVA.FirstOrDefault((Vue_Taux_TVA_List x) => ((Taux_TVA)x).Code == 9);
                    }
                    await detail_Facture_ClientItemViewModel.ExecuteWhenAnyForTva(detail_Facture_ClientItemViewModel?.TVA_Selected?.Identifiant);
                    await Task.Delay(TimeSpan.FromMilliseconds(250.0));
                    detail_Facture_ClientItemViewModel.Quantite = new double?((item.Detail_Commande_Client != null) ? item.Quantite_Reclamee : item.Quantite_Reclamee_Fournisseur);
                    // Both base and unit price are the supplier claim price. For example, 4 units
                    // at 12.5 give a line of 4 × 12.5 before VAT.
                    detail_Facture_ClientItemViewModel.Prix_Base = new double?(item.Prix_Reclame_Fournisseur);
                    detail_Facture_ClientItemViewModel.Prix_Unitaire = new double?(item.Prix_Reclame_Fournisseur);
                    toAdd.Detail_Facture_Clients.Add(detail_Facture_ClientItemViewModel);
                }

                // A null price makes the lifted comparison false, so the surcharge line is added
                // only for a positive amount.
                if (Supplement_Transporteur_Prix?.Value > 0.0)
                {
                    Detail_Facture_ClientItemViewModel detail_Facture_ClientItemViewModel2 = new Detail_Facture_ClientItemViewModel(null, null, toAdd);
                    await detail_Facture_ClientItemViewModel2.WaitUntilEndOfLoadingAsync(false);
                    // The label falls back to an empty string, which picks the "92100" prefix.
                    detail_Facture_ClientItemViewModel2.Article_Selected = detail_Facture_ClientItemViewModel2.List_Article.FirstOrDefault((Vue_Article_List_Light x) => x.Code_Article.StartsWith((Supplement_Transporteur_Libelle?.Value ?? string.Empty).ToLower().Contains("transport") ? "9900" : "92100"));
                    await detail_Facture_ClientItemViewModel2.LoadValuesOfArticleAsync();
                    await Task.Delay(TimeSpan.FromMilliseconds(250.0));
                    detail_Facture_ClientItemViewModel2.Libelle_Complementaire = Supplement_Transporteur_Libelle.Value;
                    // The surcharge is one unit at the surcharge price, so a surcharge of 35.0
                    // becomes a single line of 1 × 35.0.
                    detail_Facture_ClientItemViewModel2.Quantite = new double?(1);
                    detail_Facture_ClientItemViewModel2.Prix_Unitaire = Supplement_Transporteur_Prix.Value;
                    toAdd.Detail_Facture_Clients.Add(detail_Facture_ClientItemViewModel2);
                }

                // The REP is loaded first, then totals and then the VAT summary are recomputed
                // from the lines added above.
                await toAdd.LoadREP();
                await toAdd.RecalculateFacture_Client_Total();
                await toAdd.RecalculateRecapitulatifTva();
                // The ready invoice is wrapped in a lazy view model and handed to navigation from
                // this view model.
                await new LazyViewModel<Facture_ClientEditItemViewModel>(() => toAdd, false).AutoNavigateAndCloseMyWindowAsync(this, true);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after success or after any exception caught above, so the loading state is
                // always cleared once the try block is entered.
                IsLoading = false;
            }
        }
    }
}
