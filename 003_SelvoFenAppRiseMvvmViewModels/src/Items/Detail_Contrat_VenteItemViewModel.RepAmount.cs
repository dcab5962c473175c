/*
 * Works out the REP amount shown for a sales-contract detail line and keeps the REP FAF entries of
 * ListContrat_Vente_Contenu_FAF in step with it. A child line copies its parent's amount.
 * Otherwise, for a REP-billable article, either a supplied FAF is used or the amount is summed
 * from the article's packaging materials and their per-kilo prices, read through DataAccessService
 * data stores. The client's IsRepable and IsRepableButNotFacturable flags then decide whether a
 * REP FAF is added to the list or an existing one is placed in
 * ListContrat_Vente_Contenu_FAF_Supprimes.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings.Resources;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Contrat_VenteItemViewModel : BaseDetailItemViewModel<Vue_Detail_Contrat_Vente_List, Detail_Contrat_Vente>
    {
        /// <summary>
        /// When fafrep is non-null, its Montant is used as is and no data store is queried. When it
        /// is null, the amount is recomputed and a new FAF view model is built where needed. If the
        /// article is not REP-billable and the line is not a child of an active parent, nothing
        /// changes.
        /// </summary>
        public async System.Threading.Tasks.Task CalculRepBaseAffectedPropertiesAsync(FAFItemViewModel fafrep)
        {
            // Any exception ends the method without being rethrown, so the amount and lists keep
            // whatever was set before the failure.
            try
            {
                // A child line of a non-archived parent mirrors the parent's amount and skips all
                // FAF handling; an archived or missing parent falls through to the normal
                // calculation.
                if (IsArticleEnfant && DetailParentReferent != null && !DetailParentReferent.Archive)
                {
                    Montant_REP_Affiche = DetailParentReferent.Montant_REP_Affiche;
                    return;
                }

                // A null selected article counts as not REP-billable.
                if (Articles_Selected?.IsRepFacturable ?? false)
                {
                    if (fafrep != null)
                    {
                        // A null contract or client counts as not repable and falls through to the
                        // plain add below.
                        if (contratAssocie?.Client?.Value?.IsRepable == true)
                        {
                            if (contratAssocie?.Client?.Value?.IsRepableButNotFacturable == true)
                            {
                                ListContrat_Vente_Contenu_FAF.TryToAdd(fafrep);
                                Montant_REP_Affiche = fafrep.Montant;
                                return;
                            }
                            else
                            {
                                // Only the first REP FAF found is queued in the deletion list; the
                                // supplied fafrep is not added for a repable, billable client.
                                if (ListContrat_Vente_Contenu_FAF.Any(faf => faf.MappedInformation_Type_FAF_IsREP))
                                {
                                    ListContrat_Vente_Contenu_FAF_Supprimes.Add(ListContrat_Vente_Contenu_FAF.FirstOrDefault(faf => faf.MappedInformation_Type_FAF_IsREP));
                                }
                                Montant_REP_Affiche = fafrep.Montant;
                                return;
                            }
                        }

                        ListContrat_Vente_Contenu_FAF.TryToAdd(fafrep);
                        Montant_REP_Affiche = fafrep.Montant;
                        return;
                    }

                    // Each packaging material of the article adds its weight times its per-kilo
                    // price to montantTotal, which starts at 0 as the base of that sum.
                    var Article_Emballage_Materiaux_Of_Article_List = await DataAccessService.Current.Article_Emballage_MateriauxDataStore.GetItemsOfArticleAsync(Articles_Selected?.Identifiant);
                    double? montantTotal = 0;
                    Nomenclature_Eco_Emballage nomenclature_Eco_Emballage = await DataAccessService.Current.Nomenclature_Eco_EmballageDataStore.GetItemAsync(Articles_Selected?.Nomenclature_Eco_Emballage ?? 0L, false);
                    foreach (var aemList in Article_Emballage_Materiaux_Of_Article_List)
                    {
                        // The price is looked up for the contract start date, or for today when
                        // there is none. The last argument is true only when the net unit weight
                        // exceeds the nomenclature threshold, which is taken as 0 when no
                        // nomenclature is found.
                        Vue_Prix_Euro_Kilo_Emballage_Materiaux_List pekemList = await DataAccessService.Current.Prix_Euro_Kilo_Emballage_MateriauxDataStore.GetItemOfEmballage_MateriauxWithDateAsync(aemList.Emballage_Materiaux ?? 0L, contratAssocie?.Date_Debut?.Value ?? DateTime.Today, Poid_Net_UVC.Value > (nomenclature_Eco_Emballage?.Seuil ?? 0));

                        if (pekemList == null)
                        {
                            // With no price for that date, the same lookup is retried one year
                            // earlier; if that also fails, the material adds nothing.
                            pekemList = await DataAccessService.Current.Prix_Euro_Kilo_Emballage_MateriauxDataStore.GetItemOfEmballage_MateriauxWithDateAsync(aemList.Emballage_Materiaux ?? 0L, (contratAssocie?.Date_Debut?.Value ?? DateTime.Today).AddYears(-1), Poid_Net_UVC.Value > (nomenclature_Eco_Emballage?.Seuil ?? 0));
                        }

                        if (pekemList != null)
                        {
                            // Grams are turned into kilograms before multiplying, and each
                            // material's share is rounded to three decimals: for example, 0.45 per
                            // kilo for 120 g gives 0.054.
                            montantTotal += Math.Round(pekemList.Montant.GetValueOrDefault() * aemList.Poids_Grammes / 1000, 3);
                        }
                    }

                    if (contratAssocie?.Client?.Value?.IsRepable == true)
                    {
                        if (contratAssocie?.Client?.Value?.IsRepableButNotFacturable == true)
                        {
                            // A total of 0 (no prices found, or zero weights or prices) creates no
                            // FAF; the user is warned instead.
                            if (montantTotal > 0)
                            {
                                FAFItemViewModel fafVM = new FAFItemViewModel(this);

                                // Awaited before any field is set and before ListType_FAF is
                                // searched; if no type has IsREP, Type_FAF_Selected stays null and
                                // Type_FAF falls back to 0.
                                await fafVM.WaitUntilEndOfLoadingAsync();
                                fafVM.Identifiant = 0;
                                fafVM.Type_Valeur = false;
                                fafVM.Valeur = montantTotal;
                                fafVM.Montant = montantTotal;
                                fafVM.Type_FAF_Selected = fafVM.ListType_FAF.FirstOrDefault(tfaf => tfaf.IsREP);
                                fafVM.Type_FAF = fafVM.ListType_FAF.FirstOrDefault(tfaf => tfaf.IsREP)?.Identifiant ?? 0L;

                                ListContrat_Vente_Contenu_FAF.TryToAdd(fafVM);

                                Montant_REP_Affiche = montantTotal;
                            }
                            else
                            {
                                // The message box is shown on a separate thread, so this method
                                // goes on without waiting for it to be closed.
                                new System.Threading.Thread((System.Threading.ThreadStart)(() => MessageBoxService.Current.ShowMessageBoxInformation($"Une FAF REP aurait dû être ajoutée mais aucun montant n'a pû être trouvé, merci de mettre à jour les tarifs de la REP pour la periode concernée (Code Article : {Code_Article})", true))).Start();
                            }
                        }
                        else
                        {
                            // For a repable, billable client, the computed amount is only
                            // displayed, and an existing REP FAF is queued for deletion rather
                            // than a new one being added.
                            if (ListContrat_Vente_Contenu_FAF.Any(faf => faf.MappedInformation_Type_FAF_IsREP))
                            {
                                ListContrat_Vente_Contenu_FAF_Supprimes.Add(ListContrat_Vente_Contenu_FAF.FirstOrDefault(faf => faf.MappedInformation_Type_FAF_IsREP));
                            }
                            Montant_REP_Affiche = montantTotal;
                        }
                    }
                    else
                    {
                        // A client that is not repable, or an unknown client, gets the same
                        // add-or-warn handling as the not-billable case above.
                        if (montantTotal > 0)
                        {
                            FAFItemViewModel fafVM = new FAFItemViewModel(this);

                            await fafVM.WaitUntilEndOfLoadingAsync();
                            fafVM.Identifiant = 0;
                            fafVM.Type_Valeur = false;
                            fafVM.Valeur = montantTotal;
                            fafVM.Montant = montantTotal;
                            fafVM.Type_FAF_Selected = fafVM.ListType_FAF.FirstOrDefault(tfaf => tfaf.IsREP);
                            fafVM.Type_FAF = fafVM.ListType_FAF.FirstOrDefault(tfaf => tfaf.IsREP)?.Identifiant ?? 0L;

                            ListContrat_Vente_Contenu_FAF.TryToAdd(fafVM);

                            Montant_REP_Affiche = montantTotal;
                        }
                        else
                        {
                            new System.Threading.Thread((System.Threading.ThreadStart)(() => MessageBoxService.Current.ShowMessageBoxInformation($"Une FAF REP aurait dû être ajoutée mais aucun montant n'a pû être trouvé, merci de mettre à jour les tarifs de la REP pour la periode concernée (Code Article : {Code_Article})", true))).Start();
                        }
                    }
                }
            }
            catch (Exception ex) { var message = ex.Message; }
        }
    }
}
