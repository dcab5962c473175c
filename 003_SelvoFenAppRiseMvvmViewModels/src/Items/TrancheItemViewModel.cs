/*
 * Keeps one price tranche of a sales contract detail in step with its inputs and works out its
 * transport and quote prices. Each tranche is keyed by a unit count (Nb_UT) and an optional
 * half-pallet flag. The subscriptions set up in the third initialisation stage derive dependent
 * values when a field changes, keep tranches in the detail's list from repeating, and report every
 * relevant change back to the parent detail. RecalculMontants drives the price chain: it calls
 * RecalculTransport, then builds the net price, the extra costs, the adjustment and the rounded
 * quote. Both methods rely on the detail and contract parents set by the constructors.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using static SelvoFen.App.Services.ByPassService_WithReturn;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class TrancheItemViewModel : ObservableItemViewModel<Vue_Tranche_List, Tranche>
    {
        /// <summary>
        /// Parent contract detail that supplies weights, pallet sizes, totals, cost items and the
        /// sibling tranche list; most calculations use it with null checks, though some lines use
        /// it directly.
        /// </summary>
        private Detail_Contrat_VenteItemViewModel detailParent;
        /// <summary>
        /// Parent contract view model that provides the cached optimize_get_* lookups for client,
        /// group, conditioning and earlier-contract data.
        /// </summary>
        private Contrat_VenteEditItemViewModel contratParent;



        /// <summary>
        /// The parameterless form resolves both parents from ByPassService_WithReturn under the
        /// ContratDetails key; the detail is that contract's currently selected content.
        /// </summary>
        public TrancheItemViewModel()
            : base(null)
        {
            // The adjustment starts at 0 rather than null, and both parents are assigned before
            // EndConstructor runs.
            Montant_Ajustement_UVC = 0;
            contratParent = ByPassService_WithReturn.Current.Get<Contrat_VenteEditItemViewModel>(ByPassService_WithReturn_Keys.ContratDetails);
            detailParent = ByPassService_WithReturn.Current.Get<Contrat_VenteEditItemViewModel>(ByPassService_WithReturn_Keys.ContratDetails)?.Contrat_Vente_Contenu_Selectionne;
            EndConstructor();
        }

        public TrancheItemViewModel(Detail_Contrat_VenteItemViewModel parent, Contrat_VenteEditItemViewModel contratparent)
            : base(null)
        {
            Montant_Ajustement_UVC = 0;
            contratParent = contratparent;
            detailParent = parent;
            EndConstructor();
        }

        public TrancheItemViewModel(Detail_Contrat_VenteItemViewModel parent, Contrat_VenteEditItemViewModel contratparent, Vue_Tranche_List item)
            : base(item)
        {
            Montant_Ajustement_UVC = 0;
            contratParent = contratparent;
            detailParent = parent;
            EndConstructor();
        }

        #region Initialisation






        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        public override async Task Initialize_1_FKAsync(Vue_Tranche_List item)
        {
            await base.Initialize_1_FKAsync(item);

        }

        public override async Task Initialize_2_NNAsync(Vue_Tranche_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }


        public override async Task Initialize_3_WhenAnyAsync(Vue_Tranche_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Per-weight and per-litre prices follow the quote price; a null detail or a null
            // divisor gives a null result.
            this.WhenAnyValue(x => x.Prix_Devis)
                .Subscribe(x => Prix_PNE_UVC = x / detailParent?.Poid_Net_Egoutte_UVC);
            this.WhenAnyValue(x => x.Prix_Devis)
                .Subscribe(x => Prix_PN_UVC = x / detailParent?.Poid_Net_UVC);
            this.WhenAnyValue(x => x.Prix_Devis)
                .Subscribe(x => Prix_L_UVC = x / detailParent?.Nb_Litre_UVC);

            // Skip(1) ignores the initial value. After that, the adjustment absorbs whatever
            // separates the quote from net plus extra costs. For example, net 10.1234, cost 0.5
            // and quote 10.62 give round(-0.0034, 3) = -0.003.
            this.WhenAnyValue(x => x.Prix_Devis)
                .Skip(1)
                .Subscribe(x =>
                {
                    double tmp = Math.Round((Prix_Devis ?? 0) - (Cout_Supplementaire ?? 0) - (Prix_Net_Net ?? 0), 3);
                    if (Montant_Ajustement_UVC != tmp)
                    {
                        Montant_Ajustement_UVC = Math.Round(tmp, 3);
                    }
                });

            // Any change to a field that affects pricing, after the initial emission, marks the
            // parent detail as changed.
            this.WhenAnyValue(x => x.Nb_UT, x => x.Prix_Transport, x => x.Prix_Transport_UVC, x => x.Montant_Ajustement_UVC, x => x.Prix_Devis, x => x.Cout_Supplementaire, x => x.Prix_Net_Net)
                .Skip(1)
                .Subscribe(async x => detailParent?.SomethingHasChanged());

            // Stops the same unit count appearing in two tranches. Count-1 tranches are the
            // exception: one full-pallet and one half-pallet tranche may coexist. A rejected entry
            // clears Nb_UT and the transport price and tells the user.
            this.WhenAnyValue(x => x.Nb_UT)
                .Skip(1)
                .Subscribe(async x =>
                {
                    // A half-pallet tranche is always held at one unit. This assignment triggers
                    // this subscription again with the value 1.
                    if (Demi_Palette)
                    {
                        Nb_UT = 1;
                    }

                    if (detailParent.ListContrat_Vente_Contenu_Tranche.Count(y => y.Nb_UT == x) > 1)
                    {
                        if (Nb_UT == 1)
                        {
                            if (detailParent.ListContrat_Vente_Contenu_Tranche.Count(y => y.Nb_UT == 1 && !y.Demi_Palette) > 1 || detailParent.ListContrat_Vente_Contenu_Tranche.Count(y => y.Nb_UT == 1 && y.Demi_Palette) > 1)
                            {
                                Demi_Palette = false;
                                Nb_UT = null;
                                Prix_Transport = null;
                                MessageBoxService.Current.ShowMessageBoxInformation("Tranche déjà présente", true);
                            }
                        }
                        else
                        {
                            Demi_Palette = false;
                            Nb_UT = null;
                            Prix_Transport = null;
                            MessageBoxService.Current.ShowMessageBoxInformation("Tranche déjà présente", true);
                        }
                    }
                });

            // Recomputes the detail's half-pallet flag from every tranche. Checking the box is
            // accepted only while at most one tranche is a half pallet, otherwise it is unchecked
            // again. Unchecking clears a count of 1.
            this.WhenAnyValue(x => x.Demi_Palette)
                .Skip(1)
                .Subscribe(async x =>
                {
                    detailParent.IsDemiPalette = detailParent?.ListContrat_Vente_Contenu_Tranche?.Any(tr => tr.Demi_Palette) ?? false;

                    if (x)
                    {
                        if (detailParent?.ListContrat_Vente_Contenu_Tranche?.Count(tr => tr.Demi_Palette) <= 1)
                        {
                            Nb_UT = 1;
                            MessageBoxService.Current.ShowMessageBoxInformation("Demi-Palette! Pensez à changer le nombre d'UVC sur la palette", true);
                        }
                        else
                        {
                            Demi_Palette = false;
                        }
                    }
                    else
                    {
                        Nb_UT = Nb_UT == 1 ? null : Nb_UT;
                    }

                    detailParent?.SomethingHasChanged();
                });

            // Converts the transport price to a per-UVC price, rounded to 3 decimals and guarded
            // by Calculation.ProtectDivide0. A half pallet divides by the half-pallet UVC count.
            // Otherwise, e.g. 120 / (2 units × 600 UVC) = 0.1, and a missing or zero Nb_UT gives
            // 0.
            this.WhenAnyValue(x => x.Prix_Transport)
                .Skip(1)
                .Subscribe(async x =>
                {
                    Prix_Transport_UVC = Math.Round(Demi_Palette == true ? (x ?? 0) / Calculation.ProtectDivide0((detailParent?.PCB_UVC_Demi_Palette ?? 1), 1) : ((Nb_UT ?? 0) != 0 ? (x ?? 0) / Calculation.ProtectDivide0(((Nb_UT ?? 1) * (detailParent?.PCB_UVC_Palette ?? 1)), 1) : 0), 3);
                });


        }


        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Tranche_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }




        #endregion


        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public int? Nb_UT { get; set; }

        [Reactive]
        public bool Demi_Palette { get; set; }

        [Reactive]
        public double? Prix_Transport { get; set; }

        [Reactive]
        public double? Prix_Transport_UVC { get; set; }

        [Reactive]
        public double? Prix_Net_Net { get; set; }

        [Reactive]
        public double? Cout_Supplementaire { get; set; }

        /// <summary>
        /// Quote price minus net price minus extra costs; the Prix_Devis subscription rewrites it
        /// after each quote change.
        /// </summary>
        [Reactive]
        public double? Montant_Ajustement_UVC { get; set; }

        [Reactive]
        public double? Prix_Devis { get; set; }

        [Reactive]
        public long Detail_Contrat_Vente { get; set; }



        [Reactive]
        public double? Prix_PNE_UVC { get; set; }
        [Reactive]
        public double? Prix_PN_UVC { get; set; }
        [Reactive]
        public double? Prix_L_UVC { get; set; }


        /// <summary>
        /// Builds the quote in stages: transport, net price, percentage costs, adjustment, then
        /// rounding. Setting Prix_Devis at the end fires the subscription that rebases the
        /// adjustment on the rounded value.
        /// </summary>
        public async Task RecalculMontants(int? nombre_unites)
        {
            double total = detailParent?.Total ?? 0;

            await RecalculTransport(nombre_unites);

            Prix_Net_Net = total + (Prix_Transport_UVC ?? 0);
            double Cout_Supplementaire_tmp = 0;
            // Only cost items without a Type_Valeur are summed, each as a percentage of the net
            // price just computed.
            detailParent?.ListContrat_Vente_Contenu_Cout_Supp?.Where(x => !x.Type_Valeur.HasValue).ForEach(item =>
            {
                Cout_Supplementaire_tmp += item.CalculPourcentagePrixNetNet(Prix_Net_Net);
            });

            Cout_Supplementaire = Cout_Supplementaire_tmp;
            // For the two listed client codes, the quote is forced to 0 and the method returns
            // before the conditioning lookup and rounding.
            if (detailParent?.contratAssocie?.Client?.Value?.Code == "CSEPECH" || detailParent?.contratAssocie?.Client?.Value?.Code == "CTEPPAIX")
            {
                Prix_Devis = 0;
                return;
            }

            var conditionnement = await this.contratParent.optimize_get_Conditionnement(detailParent.Conditionnement);

            // Three decimals apply when the conditioning asks for them, when a kg/litre sale unit
            // is mapped, or when Overload3Centimes is set. Only an istarifrhd detail without any
            // of these rounds to 2 decimals.
            Boolean TroisDecimales = (conditionnement?.troisdecimales ?? false) || detailParent.MappedInformation_Unite_Vente_KG_Litre.HasValue || detailParent.Overload3Centimes;
            var Prix_Net_Net2 = (Prix_Net_Net ?? 0) + (Cout_Supplementaire ?? 0) + (Montant_Ajustement_UVC ?? 0);
            var tempdevis = Math.Round(Prix_Net_Net2, detailParent.istarifrhd && !TroisDecimales ? 2 : 3);


            //pour les articles Enfant on réouvre l'article référent et on ajoute le montant d'arrondi possible sur le montant d'ajustement
            if (detailParent?.IsArticleEnfant == true && detailParent.DetailParentReferent != null)
            {
                var detailParentReferent = detailParent.DetailParentReferent;
                var tranche = detailParentReferent.ListContrat_Vente_Contenu_Tranche?.FirstOrDefault(a => a.Nb_UT == Nb_UT);

                if (tranche != null)
                {
                    var originalPrix = tranche.Prix_Devis;

                    var diff = (originalPrix ?? tempdevis) - tempdevis;

                    if (diff != 0)
                    {
                        Montant_Ajustement_UVC = (Montant_Ajustement_UVC ?? 0) + diff;
                    }

                }
            }

            // Recomputed because the child-article step may have changed the adjustment.
            Prix_Net_Net2 = (Prix_Net_Net ?? 0) + (Cout_Supplementaire ?? 0) + (Montant_Ajustement_UVC ?? 0);
            tempdevis = Math.Round(Prix_Net_Net2, detailParent.istarifrhd && !TroisDecimales ? 2 : 3);

            // Only a different value is written, so an unchanged quote does not fire the
            // adjustment and change subscriptions again.
            if (Prix_Devis != tempdevis)
            {
                if (detailParent?.contratAssocie?.Client?.Value?.Code == "CSEPECH" || detailParent?.contratAssocie?.Client?.Value?.Code == "CTEPPAIX")
                {
                    Prix_Devis = 0;
                }
                else
                {


                    //on regarde si le prix du contrat général n'est pas déaa présent
                    if (contratParent?.IsGeneratedAuto?.Value == true && detailParent?.IsArticleEnfant == false)
                    {
                        var det_tranche_prix = await DataAccessService.Current.TrancheDataStore.GetLastPriceOfTrancheofDetail_MatchingAsync(detailParent?.Articles_Selected?.Identifiant ?? 0, contratParent?.Client?.Value?.Identifiant ?? 0, (int)(Nb_UT ?? 0));
                        if (det_tranche_prix.HasValue)
                        { //si on trouve une valeur proche, on conserve the prix plutot que ce calcul
                            double diff = det_tranche_prix.Value - tempdevis;
                            if (Math.Abs(diff) < 0.030000)
                            {
                                tempdevis = det_tranche_prix.Value;
                            }
                        }
                    }

                    Prix_Devis = tempdevis;
                }
            }
        }




        /// <summary>
        /// Fills Prix_Transport only when the detail has a client destination and no price is set
        /// yet. A zero unit count, an imported contract or the "NàN" destination leave it null.
        /// Otherwise it tries the group/client table, then an earlier contract, then average
        /// tariffs.
        /// </summary>
        public async Task RecalculTransport(int? nombre_unites)
        {
            if (detailParent?.Dep_Client != null && Prix_Transport == null)
            {
                if (nombre_unites == 0)
                {
                    Prix_Transport = null;
                }
                else if (detailParent?.contratAssocie?.IsImportedFromAlta == true)
                {
                    Prix_Transport = null;
                }
                else if (detailParent?.Dep_Client == "NàN")
                {
                    Prix_Transport = null;
                }
                else
                {
                    if (detailParent?.contratAssocie?.Depot?.Value?.IsDefault == true)
                    {

                        // Group and client tariff views come from the contract parent;
                        // optimize_get_groupeADate is awaited before the group view is read.
                        var vue_client = await contratParent?.optimize_get_actualClient();

                        await contratParent?.optimize_get_groupeADate();
                        var vue_groupe = await contratParent?.optimize_get_actualgroupe();

                        double? prix = null;
                        // Only the tranche sizes 1, 2, 5, 8, 10, 13, 15 and 21 have table entries,
                        // with the group value preferred over the client value; any other size
                        // goes to the fallbacks.
                        switch (nombre_unites)
                        {
                            case 1:
                                prix = vue_groupe?.Transport1 ?? vue_client?.Transport1 ?? null;
                                break;
                            case 2:
                                prix = vue_groupe?.Transport2 ?? vue_client?.Transport2 ?? null;
                                break;
                            case 5:
                                prix = vue_groupe?.Transport5 ?? vue_client?.Transport5 ?? null;
                                break;
                            case 8:
                                prix = vue_groupe?.Transport8 ?? vue_client?.Transport8 ?? null;
                                break;
                            case 10:
                                prix = vue_groupe?.Transport10 ?? vue_client?.Transport10 ?? null;
                                break;
                            case 13:
                                prix = vue_groupe?.Transport13 ?? vue_client?.Transport13 ?? null;
                                break;
                            case 15:
                                prix = vue_groupe?.Transport15 ?? vue_client?.Transport15 ?? null;
                                break;
                            case 21:
                                prix = vue_groupe?.Transport21 ?? vue_client?.Transport21 ?? null;
                                break;
                            default:
                                prix = null;
                                break;
                        }


                        if (prix == null)
                        {

                            // Falls back to the earlier contract's detail for the same article and
                            // destination, taking the one with the lowest Identifiant. Its tranche
                            // is matched on this tranche's Nb_UT, not on nombre_unites.
                            var det = await contratParent?.optimize_get_detailsDuDernierContrat(detailParent.Dep_Client);
                            if (det != null && det.Any(d => d.Article == detailParent.Articles_Selected?.Identifiant))
                            {

                                var detail = det?.OrderBy(d => d.Identifiant)?.FirstOrDefault(d => d.Article == detailParent.Articles_Selected?.Identifiant && detailParent.Dep_Client == d.Dep_Client);
                                if (detail != null)
                                {
                                    var tranches = await contratParent?.optimize_get_tranchesPourConservationPrixContratPrecedent(detail.Identifiant);
                                    prix = tranches.FirstOrDefault(t => t.Nb_UT == this.Nb_UT)?.Prix_Transport;
                                }
                            }

                        }


                        // A null, zero or negative price falls through to the average tariffs
                        // below. A non-default depot goes there directly.
                        if (prix > 0)
                        {
                            Prix_Transport = prix;
                            return;
                        }
                    }

                    // The origin is the detail's depot code unless that is an empty string, in
                    // which case the supply grouping is used; the message at the end uses the same
                    // rule.
                    var prix_query = await contratParent?.optimize_get_tarifsMoyensTransport(detailParent?.Dep_Depot != string.Empty ? detailParent?.Dep_Depot : detailParent?.Regroupement_Appro, detailParent?.Dep_Client);

                    double? average_price = null;
                    // Converts units to the pallet count used by the tariff table. For example, 10
                    // units with 66 UVC per truck pallet gives round(10 / 66 × 33) = 5. When the
                    // client's TarifAvailable flag is true, the divisor is 33, so the count equals
                    // the units.
                    var nbut = System.Math.Round((double)(nombre_unites ?? 0) * (1 / (double)(contratParent.Client?.Value?.TarifAvailable != true ? (detailParent.UVC_Palette_Camion ?? 1) : 33)) * 33, 0);
                    average_price = prix_query?.Item1?.Where(x => x.Nombre_Palette == nbut)?.Average(x => x.Prix);
                    var islastyear = prix_query?.Item2 ?? false;
                    // A half pallet ignores the average and takes the first half-pallet tariff
                    // dated on the later of contract start and today. If there is none, it retries
                    // at 31 December of the current year and treats the result as last year's.
                    if (this.Demi_Palette)
                    {

                        var date = (detailParent?.contratAssocie?.Date_Debut?.Value < System.DateTime.Today ? System.DateTime.Today : detailParent.contratAssocie?.Date_Debut?.Value) ?? System.DateTime.Today;
                        var items = await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_ArriveeDemiPaletteAsync(detailParent?.Dep_Depot != string.Empty ? detailParent?.Dep_Depot : detailParent?.Regroupement_Appro, detailParent?.Dep_Client, date);
                        if (items == null)
                        {
                            islastyear = true;
                            var tempdate = System.DateTime.Today;
                            date = new System.DateTime(tempdate.Year, 12, 31);
                            items = await DataAccessService.Current.Vue_Tarif_Transport_Moyen_Global_ListDataStore.GetItemsFromDepart_ArriveeDemiPaletteAsync(detailParent?.Dep_Depot != string.Empty ? detailParent?.Dep_Depot : detailParent?.Regroupement_Appro, detailParent?.Dep_Client, date);
                        }

                        average_price = items?.FirstOrDefault()?.Prix;
                    }

                    if (average_price.HasValue)
                    {
                        // Prices from last year are raised by 5% and rounded to a whole number,
                        // e.g. 152.4 gives 160; current prices keep 3 decimals.
                        if (islastyear)
                        {
                            this.Prix_Transport = Math.Round((average_price.Value * 1.05));
                        }
                        else
                        {
                            this.Prix_Transport = Math.Round(average_price.Value, 3);
                        }

                    }
                    else
                    {
                        // The tranche shown in the message is the raw unit count when a condition
                        // on the current time holds and the client's TarifAvailable flag is set;
                        // otherwise it is the converted pallet count.
                        MessageBoxService.Current.ShowMessageBoxInformation($"Aucun Tarif Transport Trouvé pour {(detailParent?.Dep_Depot != string.Empty ? detailParent?.Dep_Depot : detailParent?.Regroupement_Appro)}-{detailParent?.Dep_Client} Tranche {((System.DateTime.Now > new System.DateTime(2023, 1, 1) && contratParent?.Client?.Value?.TarifAvailable == true) ? (double)(nombre_unites ?? 0) : Math.Round((double)(nombre_unites ?? 0) * (1 / (double)(detailParent.UVC_Palette_Camion ?? 1)) * 33, 0))}", true);
                        this.Prix_Transport = null;

                    }


                }
            }
        }
    }
}
