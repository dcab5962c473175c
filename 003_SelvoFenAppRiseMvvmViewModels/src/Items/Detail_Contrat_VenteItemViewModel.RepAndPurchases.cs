/*
 * Works out the REP amount shown for the selected article of a sale-contract detail line, and
 * shows a price history taken from associated purchase contracts. IsRepAsync uses the FAF article
 * found for the selected article when there is one. Otherwise it sums per-kilo material prices
 * times gram weights, and when that sum is zero for a repable-but-not-billable client it queues a
 * prefilled popup. DetailsContratsAchatsAssocies lists recent purchase prices in a message box.
 * Both methods read Articles_Selected and contratAssocie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using Microsoft.Win32;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Contrat_VenteItemViewModel : BaseDetailItemViewModel<Vue_Detail_Contrat_Vente_List, Detail_Contrat_Vente>
    {
        public async Task IsRepAsync()
        {
            FAF_ArticleItemViewModel fafrep = null;
            // The lambda overwrites fafrep for each element, so fafrep keeps one of them, the last
            // if elements run in order, and stays null when the list is empty. This call sits
            // outside the try block, so its exceptions reach the caller.
            await (await DataAccessService.Current.ArticleDataStore.GetFAF_ArticlesAsync(Articles_Selected?.Identifiant)).Select(y => new FAF_ArticleItemViewModel(y)).ToList().ForEachAsync_Securise(async faf => { fafrep = faf; });

            try
            {
                // When the article is not REP-billable nothing is assigned, and
                // Montant_REP_Affiche keeps its previous value.
                if (Articles_Selected?.IsRepFacturable == true)
                {
                    if (fafrep != null)
                    {
                        // With a FAF article, a repable client gets the FAF amount directly; for
                        // any other client the amount is left unchanged.
                        if (contratAssocie?.Client?.Value?.IsRepable is true)
                        {
                            if (contratAssocie?.Client?.Value?.IsRepableButNotFacturable is true)
                                Montant_REP_Affiche = fafrep.Montant;
                            else
                                Montant_REP_Affiche = fafrep.Montant;
                        }
                    }
                    else
                    {
                        if (contratAssocie?.Client?.Value?.IsRepable is true)
                        {
                            var emballagesMateriaux = await DataAccessService.Current.Article_Emballage_MateriauxDataStore.GetItemsOfArticleAsync(Articles_Selected?.Identifiant);
                            double montant = 0;
                            // A missing nomenclature id becomes 0 through GetValueOrDefault before
                            // the lookup.
                            var nomenclature = await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.GetItemAsync((Articles_Selected?.Nomenclature_Eco_Emballage).GetValueOrDefault());

                            foreach (var articleEmballageMateriaux in emballagesMateriaux)
                            {
                                // The price is looked up for the contract start date, or today
                                // without one. The flag says whether the net UVC weight is above
                                // the nomenclature threshold; a missing nomenclature gives a
                                // threshold of 0, so any positive weight counts as above.
                                var emballageMateriaux = await DataAccessService.Current.Prix_Euro_Kilo_Emballage_MateriauxDataStore.GetItemOfEmballage_MateriauxWithDateAsync(articleEmballageMateriaux.Emballage_Materiaux.GetValueOrDefault(), contratAssocie?.Date_Debut?.Value ?? DateTime.Today, Poid_Net_UVC.Value > (nomenclature?.Seuil).GetValueOrDefault());
                                if (emballageMateriaux == null)
                                {
                                    // When no price exists for that date, the lookup retries one
                                    // year earlier with the same flag; if that also fails, the
                                    // material adds nothing.
                                    emballageMateriaux = await DataAccessService.Current.Prix_Euro_Kilo_Emballage_MateriauxDataStore.GetItemOfEmballage_MateriauxWithDateAsync(articleEmballageMateriaux.Emballage_Materiaux.GetValueOrDefault(), (contratAssocie?.Date_Debut?.Value ?? DateTime.Today).AddYears(-1), Poid_Net_UVC.Value > (nomenclature?.Seuil).GetValueOrDefault());
                                }
                                // Each material is rounded to 3 decimals before summing: a price
                                // of 0.5 per kilo and 120 grams gives 0.5 * 120 / 1000 = 0.06.
                                if (emballageMateriaux != null)
                                  montant += Math.Round((emballageMateriaux.Montant.GetValueOrDefault() * (articleEmballageMateriaux.Poids_Grammes)) / 1000, 3);
                            }
                            if (contratAssocie?.Client?.Value?.IsRepableButNotFacturable is true)
                            {
                                // A zero sum, from no materials or no prices found, opens the
                                // popup instead of setting the amount.
                                if (montant > 0)
                                    Montant_REP_Affiche = montant;
                                else
                                {
                                    // The popup is queued on the UI dispatcher and is not awaited, so
                                    // this method returns before the window closes and nothing
                                    // here waits for the user.
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        var form = new FRM_Contrat_Vente_Associated_Item();
                                        form.InitializeObject(contratAssocie);
                                        // The first associated FAF flagged REP-billable prefills
                                        // the form; without one the form opens with only the
                                        // contract loaded.
                                        var fafEconome = contratAssocie?.GetFAFS_Associated?.FirstOrDefault(x => x.IsRepFacturable);
                                        if (fafEconome != null)
                                        {
                                            form.CBO_Prixunitaire_Contrat_Article_Associe_Ecomproposition.Select(fafEconome.Prix_Unitaire.GetValueOrDefault());
                                            form.txt_Poid_Net_UVC.Text = fafEconome.Poid_Net_UVC.GetValueOrDefault().ToString();
                                            // Takes the first nomenclature whose threshold is at
                                            // least the FAF weight, so the order of GetData
                                            // decides between matches. The percentage is written
                                            // only when positive.
                                            var emb = DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.GetData().FirstOrDefault(n => fafEconome.Poid_Net_UVC <= n.Seuil);
                                            if (emb != null && emb.Pourcentage > 0)
                                                form.txt_Net_UVC_Pourcentage.Text = emb.Pourcentage.GetValueOrDefault().ToString();
                                            // The fee row must match the FAF flags by type and
                                            // contain the contract start date within Debut..Fin
                                            // inclusive; a null start date makes both comparisons
                                            // false, so no row matches.
                                            var frep = DataAccessService.Current.Frais_RepDataStore.GetData().FirstOrDefault(f => ((f.IsFEco && fafEconome.IsRepFacturable) || (!f.IsFEco && fafEconome.IsRepMenagere)) && f.Debut <= contratAssocie?.Date_Debut?.Value && contratAssocie?.Date_Debut?.Value <= f.Fin);
                                            if (frep != null)
                                                form.txt_Net_UVC_Tarif.Text = frep.Tarif.GetValueOrDefault().ToString();
                                        }
                                        WindowsSecondairesService.Current.ShowModaleWindowWithOwner(form, "Information sur l'abonnements !");
                                    }));
                                }
                            }
                            else
                                Montant_REP_Affiche = montant;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the calculation are caught and dropped, so the caller sees no
                // failure. The queued popup action runs later and is outside this block.
                string t = e.Message;
            }
        }

        /// <summary>
        /// Does nothing when no article is selected.
        /// </summary>
        public async Task DetailsContratsAchatsAssocies()
        {
            if (Articles_Selected != null)
            {
                var message = string.Empty;
                IEnumerable<Vue_Detail_Contrat_Achat_List> detailscontratAchat = await contratAssocie.optimize_get_detailsContratAchats_WithArticleWithoutClient(Articles_Selected.Identifiant);
                if (detailscontratAchat != null)
                {
                    // Takes the ten newest entries by Identifiant. Entries without a
                    // purchase-contract start date are skipped but still count toward the ten.
                    foreach (var detailAchat in detailscontratAchat.OrderByDescending(x => x.Identifiant).Take(10))
                    {
                        if (detailAchat.MappedInformation_Contrat_Achat_Date_Debut != null)
                        {
                            var contratAchat = await contratAssocie.optimize_get_contratAchat(detailAchat.Contrat_Achat);
                            var devise = await contratAssocie.optimize_get_devise(contratAchat?.Devise ?? 0);
                            // Each line shows the purchase contract's Date_Saisie, the unit price
                            // and the currency sign.
                            message += $"{(contratAchat.Date_Saisie is null ? "Aucune Date de Début" : contratAchat.Date_Saisie.Value.ToString("dd/MM/yyyy"))} : {detailAchat?.Prix_Unitaire.ToString()} {devise?.Sigle}";
                            if (devise?.IsDefault != true)
                            {
                                var dollarMoyen = await contratAssocie.optimize_get_dollarMoyen();
                                // For a non-default currency the price is divided by the average
                                // dollar rate, and a missing or zero rate uses 1.95. For example,
                                // 3.90 / 1.95 gives 2€.
                                double cours = dollarMoyen.GetValueOrDefault() == 0 ? 1.95 : dollarMoyen.GetValueOrDefault();
                                message = $"{message} // {Math.Round(detailAchat.Prix_Unitaire.GetValueOrDefault() / cours, 2).ToString()}€";
                            }
                            message += Environment.NewLine;
                        }
                    }
                }
                // With no usable entries the message is replaced by a fixed text, so the box never
                // shows up empty.
                if (message == string.Empty)
                {
                    message += "Pas d'historique disponible pour cet Article";
                }
                MessageBoxService.Current.ShowMessageBoxInformation(message, true);
            }
        }
    }
}
