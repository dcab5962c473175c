/*
 * Holds one line of a transport supplier invoice: a line filled either from a transport order or
 * from an article, with its VAT rate and totals worked out. The parent invoice edit view model,
 * passed in or fetched from ByPassService_WithReturn, supplies cached lists of containers,
 * transport orders, articles and VAT rates. The base Initialize phases run in their numbered
 * order: lists are loaded first, then selections are resolved from the item's keys, then reactive
 * subscriptions are wired, and last the starting quantity is recorded. Later edits flow through
 * the subscriptions: a selection loads values, totals are recomputed, and the parent invoice is
 * asked to recompute its own totals and CO2 emissions.
 */
using SelvoFen.Attributes;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using SelvoFen.Entities.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Reactive.Linq;
using ReactiveUI;
using System.Reactive.Subjects;
using SelvoFen.Strings;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.Constantes.Constantes;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Detail_Facture_Fournisseur_TransportItemViewModel : BaseDetailItemViewModel<Vue_Detail_Facture_Fournisseur_Transport_List, Detail_Facture_Fournisseur_Transport>
    {



        #region Constructors and destructors

        /// <summary>
        /// Parent invoice shared by every line built from it; it may be null, and most uses guard
        /// it with null-conditional access.
        /// </summary>
        public Facture_Fournisseur_TransportEditItemViewModel Facture;
        /// <summary>
        /// When set, this transport order id is used instead of the item's own Ordre_Transport when
        /// the selection is resolved in Initialize_1_FKAsync.
        /// </summary>
        private long? identifiantOfCommandeAtStart;


        /// <summary>
        /// Passes a null item, so the order id and parent also default to null and Facture is taken
        /// from the current edit form.
        /// </summary>
        public Detail_Facture_Fournisseur_TransportItemViewModel() : this(null)
        {
        }
        public Detail_Facture_Fournisseur_TransportItemViewModel(Vue_Detail_Facture_Fournisseur_Transport_List item = null, long? idCommandeAtStart = null, Facture_Fournisseur_TransportEditItemViewModel parent = null) : base(item)
        {
            this.identifiantOfCommandeAtStart = idCommandeAtStart;
            this.Facture = parent != null ? parent : ByPassService_WithReturn.Current.Get<Facture_Fournisseur_TransportEditItemViewModel>(ByPassService_WithReturn_Keys.CurrentEditForm);
            // Gives this line the parent's country and subcategory lists through the base fields,
            // so the line does not need its own copies.
            this.forOptimizeListPays = Facture?.forChildrenToOptimize_ListPays;
            this.forOptimizeListSousCatIndep = Facture?.forChildrenToOptimize_ListSousCatIndep;

            EndConstructor();
        }

        #endregion

        #region Properties

        [Reactive] public Vue_Ordre_Transport_List Ordre_Transport { get; set; }
        [Reactive] public Vue_Conteneur_List Conteneur { get; set; }
        [Reactive] public Vue_Article_List_Light Article_Selected { get; set; }
        [Reactive] public double? Total_TVA { get; set; }
        [Reactive] public double? Total_TTC { get; set; }
        [Reactive][Hide(true)] public long Detail { get; set; }
        [Reactive] public double? Nb_Pal_Europe { get; set; }
        [Reactive] public double? Majoration { get; set; }
        [Reactive] public double? Emission_CO2 { get; set; }
        [Reactive] public double? Gestion_Palette { get; set; }

        #endregion

        #region List

        [Reactive] public List<Vue_Conteneur_List> List_Conteneur { get; set; }
        [Reactive] public List<Vue_Ordre_Transport_List> List_Ordre_Transport { get; set; }
        [Reactive] public List<Vue_Article_List_Light> List_Article { get; set; }

        #endregion

        #region Initialization

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The parent's cached list is used when present; otherwise the parent loads it for the
            // carrier. With no parent the list stays null and Conteneur cannot resolve.
            AddLoadListTask(async () => { List_Conteneur = (Facture?.forChildrenToOptimize_List_Conteneur ?? (Facture is null ? null : await Facture.LoadListConteneurOfTransporteur()))?.ToList(); });
            AddLoadListTask(async () => { List_Ordre_Transport = (Facture?.forChildrenToOptimize_List_Ordre_Transport ?? (Facture is null ? null : await Facture.LoadListOrdre_TransportOfTransporteur()))?.ToList(); });
        }

        /// <summary>
        /// Set once in Initialize_4 to the quantity the line had when it was loaded.
        /// </summary>
        [Reactive] public double? Qte_initiale { get; set; }

        public override async Task Initialize_1_FKAsync(Vue_Detail_Facture_Fournisseur_Transport_List item)
        {
            await base.Initialize_1_FKAsync(item);

            // Matches on Identifiant and gives null when the list is null or nothing matches.
            Conteneur = List_Conteneur?.FirstOrDefault(co => co.Identifiant == item?.Conteneur);
            Ordre_Transport = List_Ordre_Transport?.FirstOrDefault(y => y.Identifiant == (identifiantOfCommandeAtStart ?? item?.Ordre_Transport));

            // Articles must be loaded before the selected article can be looked up in
            // List_Article.
            await LoadArticlesAsync();
            Article_Selected = List_Article?.FirstOrDefault(x => x?.Identifiant == item?.Article);
        }


        public override async Task Initialize_2_NNAsync(Vue_Detail_Facture_Fournisseur_Transport_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }


        public override async Task Initialize_3_WhenAnyAsync(Vue_Detail_Facture_Fournisseur_Transport_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Skip(1) drops the value emitted at subscription, so only later changes react.
            // Choosing an order clears the article, and clearing an article clears the order. The
            // x != null guards stop the two handlers from clearing each other in a loop.
            this.WhenAnyValue(x => x.Ordre_Transport).Skip(1).Subscribe(async x =>
            {
                if (x != null)
                {
                    this.Article_Selected = null;
                    await LoadValuesOfOrdre_TransportAsync();
                }
            });
            // Registered before the handler below, so Article already holds the new id when
            // LoadValuesOfArticleAsync runs.
            this.WhenAnyValue(x => x.Article_Selected).Skip(1).Subscribe(x => { Article = x?.Identifiant; });

            this.WhenAnyValue(x => x.Article_Selected).Skip(1).Subscribe(async x =>
            {
                if (x != null)
                {
                    this.Ordre_Transport = null;
                    await LoadValuesOfArticleAsync();
                }
            });

            // Every change of this line's TTC makes the parent recompute the invoice total.
            this.WhenAnyValue(x => x.Total_TTC).Skip(1).Subscribe(async x => { if (Facture is not null) await Facture.RecalculateFacture_Transporteur_Total(); });

            this.WhenAnyValue(x => x.Total, x => x.TVA_Valeur).Skip(1).Subscribe(async x =>
            {
                await RecalculTotal_TVA();

                // An invoice rate whose Identifiant is 0 counts as no rate. The code then falls
                // back to this line's Taux_TVA, looked up in the parent's cached rate list.
                var taux_Tva = Facture?.Taux_TVA?.Value?.Identifiant == 0 ? null : Facture?.Taux_TVA?.Value;
                if (taux_Tva == null && Facture != null)
                    taux_Tva = (await Facture.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == Taux_TVA);

                // If Total or Total_TVA is null, the sum is null and Total_TTC becomes null.
                var total = Total + Total_TVA;
                var total_TVA = taux_Tva?.Neutralise == true ? Total_TVA * -1 : 0;

                // When the applicable VAT rate has Neutralise set, the VAT is added and then
                // subtracted again, so Total_TTC equals Total (e.g. 100 + 20 - 20 = 100).
                // Otherwise Total_TTC is Total plus Total_TVA.
                Total_TTC = total + total_TVA;
            });
            // This also fires when RecalculTotal_TVA in the handler above changes Total_TVA, so
            // the same TTC rule can run twice for a single edit.
            this.WhenAnyValue(x => x.Total_TVA).Skip(1).Subscribe(async x => {

                var taux_Tva = Facture?.Taux_TVA?.Value?.Identifiant == 0 ? null : Facture?.Taux_TVA?.Value;
                if (taux_Tva == null && Facture != null)
                    taux_Tva = (await Facture.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == Taux_TVA);

                var total = Total + Total_TVA;
                var total_TVA = taux_Tva?.Neutralise == true ? Total_TVA * -1 : 0;

                Total_TTC = total + total_TVA;
            });

            // CalculTotal changes Total, which triggers the VAT and TTC handler above.
            this.WhenAnyValue(x => x.Majoration, x => x.Gestion_Palette).Skip(1).Subscribe(async x => { CalculTotal(); });

            this.WhenAnyValue(x => x.Emission_CO2).Skip(1).Subscribe(async x => { Facture.RecalculEmission_CO2(); });

            this.WhenAnyValue(x => x.Conteneur).Skip(1).Subscribe(async (x) => {

                // The negotiated freight amount of the chosen container is shown only when the
                // sales account code contains 95200.
                if (Compte_Comptable_Vente?.Contains("95200") ?? false)
                    MessageBoxService.Current.ShowMessageBoxInformation($"Le montant de fret négocier pour ce conteneur était de {x?.Montant_Devis_Fret.ToString()}");
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Detail_Facture_Fournisseur_Transport_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            // Runs after the subscriptions are wired, so it records the quantity as it was loaded.
            Qte_initiale = this.Quantite;
        }

        #endregion

        #region Calcul

        public override void CalculTotal()
        {
            // Missing quantity counts as 1 and missing price as 0. Example: 3 × round(12.345678,
            // 5) = 3 × 12.34568 = 37.03704, which rounds to 37.04; adding Majoration 5 and
            // Gestion_Palette 2 gives 44.04.
            Total = System.Math.Round((Quantite ?? 1) * System.Math.Round(Prix_Unitaire ?? 0, 5), 2) + (Majoration ?? 0) + (Gestion_Palette ?? 0);
        }


        #endregion

        #region LoadValues

        /// <summary>
        /// Fills the line from the selected transport order: quantity 1, unit price set to the
        /// order's total amount, the order's VAT rate, and a fixed purchase account. It returns the
        /// order id, or null when no order is selected.
        /// </summary>
        public async Task<long?> LoadValuesOfOrdre_TransportAsync()
        {
            if (Ordre_Transport != null)
            {
                var list = await DataAccessService.Current.Ordre_TransportDataStore.GetOrdre_Transport_ContenusAsync(Ordre_Transport);
                var articles = list.Where(otc => otc.Commande_Client != null);
                double? nb_Pal = 0;
                foreach (var article in articles)
                {
                    // One awaited lookup per order content, run one after another. Client orders
                    // with no pallet total count as 0, and a sum of 0 leaves Nb_Pal_Europe null.
                    nb_Pal += (await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(article?.Commande_Client))?.Nombre_Palette_Dont_Europe_Total ?? 0;
                }

                Nb_Pal_Europe = nb_Pal > 0 ? nb_Pal : null;
                this.Quantite = 1;
                this.Prix_Unitaire = Ordre_Transport.Montant_Total;
                this.Taux_TVA = Ordre_Transport?.Taux_TVA;

                this.Valide = true;
                this.Compte_Comptable_Achat = "6241000";
                return await Task.FromResult(Ordre_Transport.Identifiant);
            }
            else
            {
                // Resets through UnSetArticleValues, naming the transport order list and the
                // transport order selection.
                UnSetArticleValues(new List<string>() { nameof(List_Ordre_Transport), nameof(Ordre_Transport) });
            }
            return null;
        }

        public async Task<long?> LoadValuesOfArticleAsync()
        {
            if (Article_Selected != null)
            {
                // These names are left out of SetProperties, so the line keeps its own id, base
                // article, quantities and Detail instead of the article's values.
                var exceptions = new List<string>() { "Identifiant", "Base_Article", "Quantite", "Quantite_Colis", "Quantite_Palette", "Detail" };

                var articleToSet = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Article_Selected?.Identifiant ?? 0);

                this.SetProperties(articleToSet, exceptions);
                Article = Article_Selected.Identifiant;
                this.Valide = true;

                return await Task.FromResult(Article_Selected.Identifiant);
            }
            else
            {
                UnSetArticleValues(new List<string>() { nameof(List_Ordre_Transport), nameof(Ordre_Transport) });
            }
            return null;
        }


        #endregion

        #region WhenAny

        /// <summary>
        /// Picks the line's VAT rate. With a neutralising invoice rate, a non-merchandise,
        /// non-transport article gets the rate coded Absence_Tva_Intra, and other lines get the
        /// invoice rate. Without one, the order is: invoice rate, then transport order rate, then
        /// article rate. Any branch that changes Taux_TVA returns at once, so the TVA_ fields are
        /// filled only on a call that needs no rate change.
        /// </summary>
        public async override Task ExecuteWhenAnyForTva(long? x)
        {
            bool tvaValeurDejaDefinie = false;
            var taux_Tva = Facture?.Taux_TVA?.Value?.Identifiant == 0 ? null : Facture?.Taux_TVA?.Value;

            if (taux_Tva?.Neutralise == true)
            {
                if (Article_Selected?.IsNotMarchandise == true && Article_Selected?.Is_Transport == false)
                {
                    var tva = (await Facture?.optimize_forChildrenToOptimize_List_Taux_Tva()).Where(y => y.Code == (int)CodeTva.Absence_Tva_Intra).FirstOrDefault();
                    if (Taux_TVA != tva?.Identifiant)
                    {
                        Taux_TVA = tva?.Identifiant;
                        return;
                    }
                }
                else if (Taux_TVA != taux_Tva?.Identifiant)
                {
                    Taux_TVA = taux_Tva?.Identifiant;
                    return;
                }
                else
                {
                    // The neutralising rate is already in place. The percentage comes from the
                    // first transport article's rate when an order is selected, otherwise from the
                    // selected article's rate. The flag keeps the value below from overwriting it.
                    Vue_Article_List_Light arti = null;
                    if (Ordre_Transport != null)
                        arti = (await Facture?.optimize_forChildrenToOptimize_List_Articles())?.FirstOrDefault(y => y.Is_Transport);

                    var tva1 = (await Facture?.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == (arti?.Taux_TVA ?? Article_Selected?.Taux_TVA));

                    TVA_Valeur = tva1?.Valeur;
                    tvaValeurDejaDefinie = true;
                }
            }
            else if (Taux_TVA != taux_Tva?.Identifiant && taux_Tva != null)
            {
                Taux_TVA = taux_Tva?.Identifiant;
                return;
            }
            else if (Taux_TVA != Ordre_Transport?.Taux_TVA && Ordre_Transport != null && taux_Tva == null)
            {
                Taux_TVA = Ordre_Transport?.Taux_TVA;
                return;
            }
            else if (Taux_TVA != Article_Selected?.Taux_TVA && Ordre_Transport == null && taux_Tva == null)
            {
                Taux_TVA = Article_Selected?.Taux_TVA;
                return;
            }

            // x is the rate id passed in; its label, code, accounts and neutralise flag are copied
            // onto the line.
            var tva2 = (Facture is null ? null : await Facture.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == x);
            if (!tvaValeurDejaDefinie)
                TVA_Valeur = tva2?.Valeur;
            TVA_Libelle = tva2?.Libelle;
            TVA_Code = tva2?.Code;
            TVA_Compte_Comptable_Achat = tva2?.Compte_Comptable_Achat;
            TVA_Compte_Comptable_Vente = tva2?.Compte_Comptable_Vente;
            TVA_Neutralise = tva2?.Neutralise;
        }
        public async Task LoadArticlesAsync()
        {
            // A saved line (Identifiant != 0) keeps valid articles plus its current article even
            // if that article is no longer valid. A new line gets valid articles only, and a null
            // Valide counts as false.
            List_Article = (Facture is null ? null : await Facture.optimize_forChildrenToOptimize_List_Articles())?.Where(x =>
                Identifiant != 0 ? (x.Valide ?? false) || x.Identifiant == Article : x.Valide ?? false).ToList();
        }
        #endregion

        #region ReCalcul

        /// <summary>
        /// Same total as CalculTotal, then VAT and TTC in sequence. When the invoice has no rate,
        /// the fallback rate comes from the selected article's Taux_TVA, not from the line's own
        /// rate.
        /// </summary>
        public async Task ReCalculTotal()
        {
            var tva = Facture?.Taux_TVA?.Value?.Identifiant == 0 ? null : Facture?.Taux_TVA?.Value;
            if (tva == null)
            {
                tva = (Facture is null ? null : await Facture.optimize_forChildrenToOptimize_List_Taux_Tva())?.Where(y => y.Identifiant == Article_Selected?.Taux_TVA).FirstOrDefault();
            }

            Total = System.Math.Round(System.Math.Round((Quantite ?? 1) * System.Math.Round(Prix_Unitaire ?? 0, 5), 2), 2) + (Majoration ?? 0) + (Gestion_Palette ?? 0);

            await RecalculTotal_TVA();

            var total = Total + Total_TVA;
            var total_TVA = tva?.Neutralise == true ? Total_TVA * -1 : 0;
            Total_TTC = total + total_TVA;
        }
        /// <summary>
        /// Null values count as 0. Example: Total 44.04 at TVA_Valeur 20 gives 8.808, which rounds
        /// to 8.81.
        /// </summary>
        public async Task RecalculTotal_TVA()
        {
            Total_TVA = System.Math.Round((Total ?? 0) * (TVA_Valeur ?? 0) / 100, 2);
        }
        #endregion

    }
}
