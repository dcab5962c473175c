/*
 * Recalculates the pricing chain of one sales-contract detail line and imports the values it
 * depends on. Recalcul_AllAsync runs the steps in a fixed order: per-unit transport cost, FAF
 * amounts, Total_I, extra costs, Total_III, the summary totals, parent-article linking and finally
 * the tranches. The order matters because each step reads fields written by an earlier one. The
 * import methods fill the purchase price, the department codes and the FAF list from the
 * associated contract. The three remove commands take the selected item out of its list and flag
 * the line as changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Contrat_VenteItemViewModel : BaseDetailItemViewModel<Vue_Detail_Contrat_Vente_List, Detail_Contrat_Vente>
    {
        public async Task Recalcul_AllAsync()
        {
            // calculAllInProgress guards against re-entry: a second call made while the first is
            // awaiting returns at once instead of running alongside it. The finally block clears
            // the flag even when a step throws.
            if (calculAllInProgress)
                return;

            try
            {
                calculAllInProgress = true;
                // The steps run strictly one after another. Port_Fournisseur_Depot feeds Total_I,
                // and Total_I and Total_III both feed Total, so moving a step earlier reads stale
                // values.
                await Import_Cout_Transport();
                await Recalcul_Cout_Transport_Fournisseur_Depot();
                // Each FAF recomputes its own Montant here, before Recalculate_Total_I sums those
                // amounts.
                await Recalcul_FAF();
                await Recalculate_Total_I();
                await Recalcul_Cout_Supplementaires();
                await Recalculate_Total_III();
                await Recalcul_Totaux_Resume();
                await ApplyArticleParent();
                // A child article with no parent referent stops here, so its tranches are not
                // recalculated and SomethingChange keeps its value.
                if (IsArticleEnfant && DetailParentReferent == null)
                    return;
                await RecalculateTranches();
                // This is cleared only when the whole chain, tranches included, has completed.
                SomethingChange = false;
            }
            catch (Exception e)
            {
                // Exceptions are written to the console and swallowed, so the caller never sees a
                // failure, and SomethingChange stays set.
                Console.WriteLine(e.ToString());
            }
            finally
            {
                calculAllInProgress = false;
            }
        }

        private async Task Recalcul_FAF()
        {
            var finalListFAFs = ListContrat_Vente_Contenu_FAF;

            await finalListFAFs?.ForEachAsync_Securise(async y =>
            {
                await y.RecalculMontants();
            });
        }

        private async Task Recalcul_Cout_Supplementaires()
        {
            var finalListCoutsSupp = ListContrat_Vente_Contenu_Cout_Supp;

            await finalListCoutsSupp?.ForEachAsync_Securise(async y =>
            {
                await y.RecalculMontants();
            });
        }

        private async Task Recalcul_Cout_Transport_Fournisseur_Depot()
        {
            // Missing factors default to 1 and 33. The product goes through
            // Calculation.ProtectDivide0 with 1 as its second argument. Example: Cout_Transport
            // 660, PCB_UVC_Palette 20 and UVC_Palette_Camion_Appro null give 660 / (20 × 33) = 1.
            // A null Cout_Transport gives 0.
            Port_Fournisseur_Depot = (Cout_Transport ?? 0) / Calculation.ProtectDivide0((PCB_UVC_Palette ?? 1) * (UVC_Palette_Camion_Appro ?? 33), 1);
        }

        private async Task RecalculateTranches()
        {
            // Each tranche recomputes its amounts from its own Nb_UT.
            await ListContrat_Vente_Contenu_Tranche.ForEachAsync_Securise(async x =>
            {
                await x.RecalculMontants(x.Nb_UT);
            });
        }

        public async Task Recalculate_Total_III()
        {
            // Total_III is the sum of the extra-cost amounts. Null items and null amounts count as
            // 0, and a null list leaves the sum at 0.
            var tempSum = 0.0;
            ListContrat_Vente_Contenu_Cout_Supp?.ForEach_Securise(x => { tempSum += x?.Montant ?? 0; });
            Total_III = tempSum;
        }

        public async Task Recalculate_Total_I()
        {
            // Total_I starts from the per-unit transport cost and adds every FAF amount, while
            // SommeFAF gets the FAF sum alone. Example: port 1 with FAFs of 0.5 and 0.25 gives
            // SommeFAF 0.75 and Total_I 1.75.
            var tempSum = Port_Fournisseur_Depot ?? 0.0;
            // Resetting SommeFAF first keeps repeated recalculations from piling up on the old
            // sum.
            SommeFAF = 0;
            ListContrat_Vente_Contenu_FAF.ForEach_Securise(x =>
            {
                tempSum += x?.Montant ?? 0;
                SommeFAF += x?.Montant ?? 0;
            });
            Total_I = tempSum;
        }

        public async Task Recalcul_Totaux_Resume()
        {
            await Task.Delay(0);
            // Null parts count as 0. Example: purchase 10, Total_I 1.75, margin 2 and Total_III
            // 0.5 give Total 14.25.
            Total = (Prix_Achat ?? 0) + (Total_I ?? 0) + (Marge ?? 0) + (Total_III ?? 0);
            HabillageDepart = 0;
            // Only extra costs flagged Conditionnement contribute, each as a percentage of the
            // Total computed just above. HabillageDepart is reset first so that it is not
            // accumulated across runs.
            ListContrat_Vente_Contenu_Cout_Supp?.Where(y => y.Conditionnement == true)
                .ForEach_Securise(x => { HabillageDepart += x.CalculPourcentagePrixNetNet(Total); });

            // Only the net-net total is rounded, to 3 decimals. The two cumulative fields are
            // unrounded running subtotals.
            Total_Net_Net = Math.Round((Total ?? 0) + HabillageDepart, 3);
            Total_I_Cumule = (Prix_Achat ?? 0) + (Total_I ?? 0);
            Marge_Cumule = (Prix_Achat ?? 0) + (Total_I ?? 0) + (Marge ?? 0);
        }

        public async Task RecalculateCout_Supp_Change()
        {
            // Neither change handler recalculates anything itself; each only flags the line as
            // changed.
            SomethingHasChanged();
        }

        public async Task RecalculateFAF_Change()
        {
            SomethingHasChanged();
        }

        public async Task ApplyArticleParent()
        {
            // A child article has its tranches linked to the parent before the contract recomputes
            // the state of its parent-referent lines.
            if (await CheckArticleEnfant())
            {
                await LinkingTranchesParent();
            }

            await contratAssocie?.CalculEtatLignesParentReferent();
        }

        public async Task AddTrancheAuto(int? nbUt)
        {
            // This check allows one tranche per Nb_UT, so a repeated call with the same count adds
            // nothing.
            if (!ListContrat_Vente_Contenu_Tranche.Any(tranche => tranche.Nb_UT == nbUt))
            {
                var tranche = new TrancheItemViewModel(this, contratAssocie);
                // Nb_UT is set only after the new tranche has finished loading.
                await tranche.WaitUntilEndOfLoadingAsync();
                tranche.Nb_UT = nbUt;

                ListContrat_Vente_Contenu_Tranche.TryToAdd(tranche);
                SomethingHasChanged();
            }
        }

        public async Task ImportRegroupement_Appro()
        {
            // The code is the country code followed by the first two postal-code characters; for
            // example, code "AB" with postal code "69100" gives "AB69".
            var adresse = await contratAssocie.optimize_get_adresse(Articles_Selected?.Adresse ?? 0);
            // At least two characters are required for Substring(0, 2). A short or missing postal
            // code, or an unknown country, gives an empty string.
            if (adresse?.Code_Postal?.Length >= 2)
            {
                var pays = await contratAssocie.optimize_get_pays(adresse?.Pays ?? 0);
                if (pays != null)
                {
                    Regroupement_Appro = pays.Code + adresse.Code_Postal.Substring(0, 2);
                    return;
                }
            }

            Regroupement_Appro = string.Empty;
        }
        public async Task ImportDepartement_Depot()
        {
            // This uses the same rule as Regroupement_Appro, applied to the address of the
            // contract's depot.
            var depot = contratAssocie?.Depot?.Value;
            var adresse = await contratAssocie.optimize_get_adresse(depot?.Adresse ?? 0);
            if (adresse?.Code_Postal?.Length >= 2)
            {
                var pays = await contratAssocie.optimize_get_pays(adresse?.Pays ?? 0);
                if (pays != null)
                {
                    Dep_Depot = pays.Code + adresse.Code_Postal.Substring(0, 2);
                    return;
                }
            }

            Dep_Depot = string.Empty;
        }

        public async Task ImportDepartement_ClientAsync()
        {
            var contrat = contratAssocie;
            // A non-blank forced department on the contract takes priority over anything derived
            // from the address.
            if (!string.IsNullOrWhiteSpace(contrat?.Dep_Client_Force?.Value))
            {
                Dep_Client = contrat.Dep_Client_Force.Value;
                return;
            }
            else if (contrat?.Adresse_Entreprise?.Value?.Code_Postal?.Length >= 2)
            {
                var pays = await contratAssocie.optimize_get_pays(contrat.Adresse_Entreprise?.Value.Pays ?? 0);
                if (pays != null)
                {
                    // A postal code starting with "20" is mapped by its third character: "20167"
                    // gives code + "2A", and "20200" gives code + "2B". Any other code keeps its
                    // first two characters.
                    Dep_Client = pays.Code + (contrat.Adresse_Entreprise?.Value.Code_Postal.Substring(0, 2) == "20"
                            ? contrat.Adresse_Entreprise?.Value.Code_Postal.Substring(2, 1) == "1" ? "2A" : "2B"
                            : contrat.Adresse_Entreprise?.Value.Code_Postal.Substring(0, 2));
                    return;
                }
            }

            // This fallback applies when there is no forced value and no usable postal code, or
            // when the country is not found.
            Dep_Client = "NàN";
        }

        public async Task ImportPrix_Achat()
        {
            // A selected purchase-contract detail wins. Otherwise the sector's Tarif flag chooses
            // between the article's purchase price and the latest purchase-contract detail.
            if (Detail_Contrat_Achat_Selected != null)
            {
                var detailContrAchat = await contratAssocie.optimize_get_detailContratAchat(Detail_Contrat_Achat_Selected.Identifiant);
                Prix_Achat = detailContrAchat.Prix_Unitaire;
            }
            else
            {
                var client = await contratAssocie?.optimize_get_actualClient();
                var tarif = (await contratAssocie.optimize_get_secteur(client?.Secteur ?? 0))?.Tarif ?? false;
                if (tarif)
                {
                    var artAchat = await contratAssocie.optimize_get_prixAchatArticle(Articles_Selected?.Identifiant ?? 0);
                    Prix_Achat = artAchat?.Montant ?? 0;
                }
                else
                {
                    // Details tied to the client are tried first, and the search widens to details
                    // without a client only when none are found.
                    var detailContrAchatPlusRecent = await contratAssocie.optimize_get_detailsContratAchats_WithArticleWithClient(Articles_Selected?.Identifiant ?? 0);
                    var detailsAchat = detailContrAchatPlusRecent ?? new List<Vue_Detail_Contrat_Achat_List>();
                    if (detailsAchat.Count() == 0)
                    {
                        detailContrAchatPlusRecent = await contratAssocie.optimize_get_detailsContratAchats_WithArticleWithoutClient(Articles_Selected?.Identifiant ?? 0);
                        detailsAchat = detailContrAchatPlusRecent.ToList();
                    }
                    // The "latest" detail is the one with the highest Identifiant. If no contract
                    // is found, Prix_Achat is left unchanged.
                    var contratAch = await contratAssocie.optimize_get_contratAchat(detailsAchat.OrderByDescending(dca => dca.Identifiant).FirstOrDefault()?.Contrat_Achat ?? 0);
                    if (contratAch != null)
                    {
                        var devise = await contratAssocie.optimize_get_devise(contratAch.Devise);
                        // A non-default currency is converted by dividing by the average dollar
                        // rate, using 1.95 when that rate is 0 or missing, and rounding to 2
                        // decimals; for example, 39 / 1.95 = 20.
                        if (!devise.IsDefault)
                        {
                            var dollarMoyen = (await contratAssocie.optimize_get_dollarMoyen()) ?? 0;
                            Prix_Achat = Math.Round((detailsAchat.OrderByDescending(dca => dca.Identifiant).FirstOrDefault()?.Prix_Unitaire ?? 0) / (dollarMoyen == 0 ? 1.95 : dollarMoyen), 2);
                        }
                        else
                            Prix_Achat = detailsAchat.OrderByDescending(dca => dca.Identifiant).FirstOrDefault()?.Prix_Unitaire;
                    }
                }
            }
        }

        public async Task ImportFAF()
        {
            FAFItemViewModel fafrep = null;
            // Article FAFs are imported only into an empty list. REP-typed entries are not added
            // to the list; each one overwrites fafrep, so only the last one remains.
            if (!ListContrat_Vente_Contenu_FAF.Any())
            {
                var fafs = (await DataAccessService.Current.ArticleDataStore.GetFAF_ArticlesAsync(Articles_Selected?.Identifiant)).Select(y => new FAF_ArticleItemViewModel(y)).ToList();

                await fafs?.ForEachAsync_Securise(async lf =>
                {
                    if (lf.Type_FAFs?.IsREP != true)
                    {
                        var cvcf = new FAFItemViewModel(this, new Vue_FAF_List
                        {
                            Identifiant = 0,
                            Montant = lf.Montant,
                            Type_Valeur = lf.Type_Valeur,
                            Valeur = lf.Valeur,
                            Description = lf.Description,
                            Type_FAF = lf.Type_FAF ?? 0
                        });

                        // Each FAF's amounts are computed before it is added to the list.
                        await cvcf.RecalculMontants();
                        ListContrat_Vente_Contenu_FAF.TryToAdd(cvcf);
                        SomethingHasChanged();
                    }
                    else
                    {
                        fafrep = new FAFItemViewModel(this, new Vue_FAF_List
                        {
                            Identifiant = 0,
                            Montant = lf.Montant,
                            Type_Valeur = lf.Type_Valeur,
                            Valeur = lf.Valeur,
                            Description = lf.Description,
                            Type_FAF = lf.Type_FAF ?? 0
                        });
                    }
                });
            }

            // MAJRep is called even when fafrep is null, which happens when the list was already
            // filled or the article has no REP entry.
            await MAJRep(fafrep);
        }

        public ReactiveCommand<object, Unit> RemoveCoutSuppCommand { get; private set; }

        private async void RemoveCoutSuppCommandAsync(object sender)
        {
            await Task.Delay(0);
            // The selected extra cost is removed from the list, with the _Supprimes list passed to
            // TryToRemove alongside it.
            ListContrat_Vente_Contenu_Cout_Supp.TryToRemove(Contrat_Vente_Contenu_Cout_Supp_Selectionne, ListContrat_Vente_Contenu_Cout_Supp_Supprimes);
            SomethingHasChanged();
        }

        private void InitializeRemoveCoutSuppCommand()
        {
            // RemoveCoutSuppCommand stays null until this initializer runs, so it must run before
            // any view binds the command.
            RemoveCoutSuppCommand = Command.Create<object>(RemoveCoutSuppCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> RemoveFAFCommand { get; private set; }

        private async void RemoveFAFCommandAsync(object sender)
        {
            await Task.Delay(0);
            // This works the same way as the extra-cost removal, for the selected FAF and its
            // _Supprimes list.
            ListContrat_Vente_Contenu_FAF.TryToRemove(Contrat_Vente_Contenu_FAF_Selectionne, ListContrat_Vente_Contenu_FAF_Supprimes);
            SomethingHasChanged();
        }

        private void InitializeRemoveFAFCommand()
        {
            RemoveFAFCommand = Command.Create<object>(RemoveFAFCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> RemoveTrancheCommand { get; private set; }

        private async void RemoveTrancheCommandAsync(object sender)
        {
            await Task.Delay(0);
            // This works the same way for the selected tranche.
            ListContrat_Vente_Contenu_Tranche.TryToRemove(Contrat_Vente_Contenu_Tranche_Selectionne, ListContrat_Vente_Contenu_Tranche_Supprimes);
            SomethingHasChanged();
        }

        private void InitializeRemoveTrancheCommand()
        {
            RemoveTrancheCommand = Command.Create<object>(RemoveTrancheCommandAsync, this);
        }
    }
}
