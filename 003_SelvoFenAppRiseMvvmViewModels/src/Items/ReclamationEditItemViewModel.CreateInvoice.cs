/*
 * Builds a customer invoice from the current reclamation and opens it in place of this form. It
 * first checks that invoicing is authorised, that a client is set and that the user confirms. If
 * there are unsaved edits and testChanges is true, it saves and navigates back instead. Before
 * that it stores a callback that reopens the saved reclamation and runs this method again with
 * false. Otherwise it creates an invoice view model with one detail line, recalculates totals and
 * VAT, then navigates to it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ReclamationEditItemViewModel : ObservableEditItemViewModel<Reclamation>
    {
        /// <summary>
        /// When testChanges is false the unsaved-changes check is skipped, which is how the
        /// reopened form avoids prompting a second time.
        /// </summary>
        public async Task CreerFactureCommandAsync(bool testChanges)
        {
            // A false result means invoicing is blocked, so the method stops before touching any
            // data.
            bool retour = await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync();

            if (!retour)
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return;
            }

            if (Client.Value == null)
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Aucune facturation possible car le client n'est pas défini", true);
                return;
            }

            bool ans = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("La facture client sera générée en fonction des dernières valeurs enregistrées, validez-vous la génération de la facture client ?");
            if (ans == false)
            {
                return;
            }

            // Enregistre les modifications avant de naviguer vers l'écran facture
            if (HasChanges && testChanges)
            {
                var anstwo = MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Des modifications sont visibles. Souhaitez-vous enregistrer la réclamation avant de créer la facture ?");
                if (anstwo == false)
                {
                    return;
                }

                // Given an id, the callback reloads the saved list row and wraps a fresh edit view
                // model whose delegate calls this method with false. It returns null if no saved
                // row is found.
                GetMyOwnFormToComeBackOnForm = async (id) =>
                {
                    Vue_Reclamation_List itemSaved = await DataAccessService.Current.ReclamationDataStore.GetViewItemAsync(id, false);

                    if (itemSaved != null)
                    {
                        return new LazyViewModel<ReclamationEditItemViewModel>(() =>
                          {
                              return new ReclamationEditItemViewModel(itemSaved, null, async (edititemvm) =>
                              {
                                  await (edititemvm as ReclamationEditItemViewModel).CreerFactureCommandAsync(false);
                              });
                          }, false);
                    }
                    else
                        return null;
                };

                // The method returns here, so in this branch the invoice is only built later,
                // through the delegate set above.
                await ValidateAndComeBackCommand.Execute(null);
                return;
            }

            try
            {
                IsLoading = true;

                Facture_ClientEditItemViewModel toAdd = new Facture_ClientEditItemViewModel(null, false, null);
                // Loading must finish first, because the client and reclamation below are matched
                // by Identifiant against the lists filled during loading.
                await toAdd.WaitUntilEndOfLoadingAsync();

                toAdd.Client.Value = toAdd.List_Client?.FirstOrDefault(x => x.Identifiant == Client?.Value?.Identifiant);
                toAdd.Reclamation.Value = toAdd.List_Reclamation?.FirstOrDefault(x => x.Identifiant == Identifiant?.Value);
                toAdd.Date_Facture.Value = null;

                Detail_Facture_ClientItemViewModel det = new Detail_Facture_ClientItemViewModel(null, null, toAdd);
                await det.WaitUntilEndOfLoadingAsync(false);

                // For a supplement label "Transport urgent", the lowercase text contains
                // "transport", so the first article code starting with "9900" is chosen. A null or
                // other label picks "92100". A null Code_Article never matches.
                det.Article_Selected = det.List_Article.FirstOrDefault(x => x.Code_Article?.StartsWith((Supplement_Client_Libelle?.Value ?? string.Empty).ToLower().Contains("transport") ? "9900" : "92100") == true);
                await det.LoadValuesOfArticleAsync();

                // =========> Attention , petite pause pour compenser le temps dde chargement des tarifs dans le formulaire article <=================
                await Task.Delay(250);

                det.Libelle_Complementaire = Supplement_Client_Libelle.Value;
                det.Quantite = 1;
                det.Prix_Unitaire = Supplement_Client_Prix.Value;

                await det.LoadCPVAndPromoAsync();

                // The line is added before LoadREP and the recalculations so that the totals and
                // the VAT summary include it.
                toAdd.Detail_Facture_Clients.Add(det);

                await toAdd.LoadREP();

                await toAdd.RecalculateFacture_Client_Total();

                // The VAT summary is recomputed after the invoice total.
                await toAdd.RecalculateRecapitulatifTva();

                await new LazyViewModel<Facture_ClientEditItemViewModel>(() => toAdd).AutoNavigateAndCloseMyWindowAsync(this);
            }
            catch { }
            finally
            {
                // This runs even when an error was swallowed by the empty catch, so the form never
                // stays stuck in its loading state.
                IsLoading = false;
            }
        }
    }
}
