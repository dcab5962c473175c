/*
 * Drives one line of a supplier invoice: the user picks a supplier order, then one of its order
 * lines or an article directly, and the line's article, price, quantity and VAT fields are filled
 * from that choice. Initialize_0 loads the supplier's orders, Initialize_1 restores the saved
 * order, order line and article, and Initialize_3 wires subscriptions so later selections reload
 * the dependent lists and values, and changes of Total or TVA_Valeur recompute Total_TVA and
 * Total_TTC. The parent invoice view model in Facture is shared state: it supplies the supplier,
 * the invoice VAT rate and cached article and rate lists, and it recomputes its own totals
 * whenever Total_TTC changes.
 */
#region MasterUsings
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Reactive;
using SelvoFen.Helpers;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists_Light;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Detail_Facture_FournisseurItemViewModel : Base.BaseDetailItemViewModel<Vue_Detail_Facture_Fournisseur_List, Detail_Facture_Fournisseur>
    {
        #region Variables
        /// <summary>
        /// Parent invoice view model; it may be null, so every use of it here is null-guarded or
        /// null-propagated.
        /// </summary>
        public Facture_FournisseurEditItemViewModel Facture;

        /// <summary>
        /// When set, this order id wins over the item's own Commande_Fournisseur when the order is
        /// restored in Initialize_1_FKAsync.
        /// </summary>
        long? identifiantOfCommandeAtStart;
        #endregion

        #region Constructor
        /// <summary>
        /// Chains to the full constructor with no item, no starting order and no explicit parent,
        /// so the parent comes from ByPassService_WithReturn.
        /// </summary>
        public Detail_Facture_FournisseurItemViewModel() : this(null)
        {
        }

        public Detail_Facture_FournisseurItemViewModel(Vue_Detail_Facture_Fournisseur_List item = null, long? idCommandeAtStart = null, Facture_FournisseurEditItemViewModel parent = null) : base(item)
        {
            identifiantOfCommandeAtStart = idCommandeAtStart;

            // An explicit parent takes priority; otherwise the invoice view model registered under
            // the detail key is used.
            Facture = parent ?? ByPassService_WithReturn.Current.Get<Facture_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.Facture_FournisseurEditItemViewModel_Detail);

            // Reuses the parent's shared country and subcategory lists, so each line need not load
            // its own; both stay null without a parent.
            forOptimizeListPays = Facture?.forChildrenToOptimize_ListPays;
            forOptimizeListSousCatIndep = Facture?.forChildrenToOptimize_ListSousCatIndep;

            EndConstructor();
        }
        #endregion

        #region Specifics_Properties
        [Reactive]
        public Vue_Commande_Fournisseur_List Commande_Fournisseur { get; set; }

        [Reactive]
        public Vue_Detail_Commande_Fournisseur_List Detail_Commande_Fournisseur { get; set; }

        [Reactive]
        public Vue_Article_List_Light Article_Selected { get; set; }

        [Reactive]
        public double? Total_TVA { get; set; }

        [Reactive]
        public double? Total_TTC { get; set; }

        [Reactive]
        public double? REP { get; set; }

        [Reactive]
        public List<Vue_Commande_Fournisseur_List> List_Commande_Fournisseur { get; set; }

        [Reactive]
        public List<Vue_Detail_Commande_Fournisseur_List> List_Detail_Commande_Fournisseur { get; set; }

        [Reactive]
        public List<Vue_Article_List_Light> List_Article { get; set; }

        /// <summary>
        /// Quantity the line had when it was loaded, added back to the remaining order quantity
        /// when an existing line is edited.
        /// </summary>
        [Reactive, Hide(true)]
        public double? Qte_initiale { get; set; }

        [Reactive, Hide(true)]
        public long Detail { get; set; }
        [Reactive]
        public string MappedInformation_Facture_Fournisseur { get; set; }
        #endregion

        #region Methods
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Initialize_1_FKAsync searches this list without a null check, so this load must have
            // run before it.
            List_Commande_Fournisseur = (await DataAccessService.Current.FournisseurDataStore.GetCommande_FournisseursWithPayeurAsync(fournisseurAtStart)).ToList();
        }

        /// <summary>
        /// Null when there is no parent invoice, in which case that null is what gets passed to the
        /// order query.
        /// </summary>
        Vue_Fournisseur_List fournisseurAtStart => Facture?.Fournisseur.Value;

        public override async Task Initialize_1_FKAsync(Vue_Detail_Facture_Fournisseur_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // Order matters here: the order is chosen first, its lines are loaded (which resets
            // Detail_Commande_Fournisseur to null), then the saved line is picked, then the
            // article list is built from that line, and only then is the saved article selected.
            Commande_Fournisseur = List_Commande_Fournisseur.FirstOrDefault(y => y.Identifiant == (this.identifiantOfCommandeAtStart ?? item?.Commande_Fournisseur));
            await LoadDetailsCommande_FournisseurAsync(Commande_Fournisseur);
            Detail_Commande_Fournisseur = List_Detail_Commande_Fournisseur.FirstOrDefault(x => x.Identifiant == AssociatedItem?.Detail_Commande_Fournisseur);
            await LoadArticlesAsync();
            Article_Selected = List_Article?.FirstOrDefault(x => x?.Identifiant == AssociatedItem?.Article);
        }

        public override async Task Initialize_2_NNAsync(Vue_Detail_Facture_Fournisseur_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Detail_Facture_Fournisseur_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // WhenAnyValue emits the current value on subscribe; Skip(1) drops it so these
            // handlers react only to changes made after initialization.
            this.WhenAnyValue(x => x.Commande_Fournisseur).Skip(1).Subscribe(async x =>
            {
                // A new order reloads its lines and clears the selected line, then the article
                // list is rebuilt for the now empty line choice.
                await LoadDetailsCommande_FournisseurAsync(x);
                await LoadArticlesAsync();
            });

            this.WhenAnyValue(x => x.Detail_Commande_Fournisseur).Skip(1).Subscribe(async x =>
            {
                await LoadArticlesAsync();
            });

            // Keeps the stored Article id in step with the selected article, and null when the
            // selection is cleared.
            this.WhenAnyValue(x => x.Article_Selected).Skip(1).Subscribe(x =>
            {
                Article = x?.Identifiant;
            });

            this.WhenAnyValue(x => x.Article_Selected).Skip(1).Subscribe(async x =>
            {
                await LoadValuesAsync();
            });

            this.WhenAnyValue(x => x.Detail_Commande_Fournisseur).Skip(1).Subscribe(async x =>
            {
                await LoadValuesAsync();
            });

            // Each change of a line's all-taxes total is pushed up to the invoice totals.
            this.WhenAnyValue(x => x.Total_TTC).Skip(1).Subscribe(async x => { if (Facture is not null) await Facture.RecalculateFacture_Fournisseur_Total(); });

            this.WhenAnyValue(x => x.Total, x => x.TVA_Valeur).Skip(1).Subscribe(async x =>
            {
                // Total_TVA is recomputed first because Total_TTC below is built from it.
                await RecalculTotal_TVA();


                // A facture rate whose Identifiant is 0 is treated as no rate at all, so the
                // line's own rate decides the neutralisation.
                var taux_TVA = Facture?.Taux_TVA?.Value?.Identifiant == 0 ? null : Facture?.Taux_TVA?.Value;
                // Without an invoice rate, the line's own Taux_TVA is looked up in the invoice's
                // shared rate list.
                if (taux_TVA == null && Facture != null)
                    taux_TVA = (await Facture.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == Taux_TVA);
                var RepsTotal = Total + Total_TVA;
                // A neutralising rate cancels the VAT: with Total 100 and Total_TVA 20, Total_TTC
                // is 120 normally and 100 when Neutralise is true.
                var RepsTva = taux_TVA?.Neutralise == true ? (Total_TVA * -1) : 0;

                Total_TTC = RepsTotal + RepsTva;
            });

            // Same Total_TTC computation as above, run when Total_TVA changes on its own, for
            // example through RecalculTotal_TVA.
            this.WhenAnyValue(x => x.Total_TVA).Skip(1).Subscribe(async x =>
            {
                var taux_TVA = Facture?.Taux_TVA?.Value?.Identifiant == 0 ? null : Facture?.Taux_TVA?.Value;
                if (taux_TVA == null && Facture != null)
                    taux_TVA = (await Facture.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == Taux_TVA);
                var RepsTotal = Total + Total_TVA;
                var RepsTva = taux_TVA?.Neutralise == true ? (Total_TVA * -1) : 0;

                Total_TTC = RepsTotal + RepsTva;
            });

            // An empty quantity is treated as 0 for the check below.
            this.WhenAnyValue(x => x.Quantite).Skip(1).Select(x => x ?? 0).Subscribe(x =>
            {
                if (Detail_Commande_Fournisseur is not null)
                {
                    // For an existing line its own earlier quantity is still counted in the
                    // remaining order quantity, so it is added back: with 5 left to invoice and
                    // Qte_initiale 3, up to 8 is accepted and 9 triggers the message.
                    var stock = Detail_Commande_Fournisseur?.Qte_Reste_A_Facturer ?? 0;

                    if (Identifiant != 0)
                    {
                        stock += Qte_initiale ?? 0;
                    }
                    if (x > stock)
                    {
                        // Only informs the user; the entered quantity is kept.
                        MessageBoxService.Current.ShowMessageBoxInformation($"La quantité saisie pour l'article {(Detail_Commande_Fournisseur as Base_Article)?.Code_Article} est superieur à la quantité restante ({stock}) sur la commande fournisseur {Detail_Commande_Fournisseur.MappedInformation_Commande_Fournisseur}", true);
                    }
                }
            });
        }


        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Detail_Facture_Fournisseur_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // Captured after the subscriptions are wired, giving the quantity the line was loaded
            // with.
            Qte_initiale = Quantite;
        }

        /// <summary>
        /// Values come from the selected order line first, otherwise from the selected article,
        /// otherwise the article values are unset.
        /// </summary>
        private async Task LoadValuesAsync()
        {
            if (Detail_Commande_Fournisseur is not null)
            {
                await LoadValuesOfDetailAsync();
            }
            else if (Article_Selected is not null)
            {
                await LoadValuesOfArticleAsync();
            }
            else
            {
                // UnSetArticleValues is given the names of the order and article lists and of the
                // selected order.
                UnSetArticleValues(new List<string>() { nameof(List_Commande_Fournisseur), nameof(List_Detail_Commande_Fournisseur), nameof(Commande_Fournisseur), nameof(List_Article) });
            }
        }

        /// <summary>
        /// load values of selected detail and override associated item's values of article, for article, after selection
        /// </summary>
        /// <returns>
        /// if detail_commande_fournisseur is not null : idArticle from detail commande fo
        /// else null
        /// </returns>
        public async Task<long?> LoadValuesOfDetailAsync()
        {
            if (Detail_Commande_Fournisseur is not null)
            {
                // These members are not copied from the order line, so the invoice line keeps its
                // own id and the copy leaves the three quantity fields alone.
                var exceptions = new List<string>() { nameof(Identifiant), nameof(Base_Article), nameof(Detail), nameof(Quantite), nameof(Quantite_Colis), nameof(Quantite_Palette) };

                this.SetProperties(Detail_Commande_Fournisseur, exceptions);

                Article = Detail_Commande_Fournisseur?.Article;
                Valide = true;
                // Falls back to the order line's unit price when it has no base price.
                Prix_Base = Detail_Commande_Fournisseur?.Prix_Base ?? Detail_Commande_Fournisseur?.Prix_Unitaire;

                // Quantite is excluded from the bulk copy above and then set here explicitly from
                // the order line.
                Quantite = Detail_Commande_Fournisseur?.Quantite;

                // Returns the order line's Identifiant; null is returned when no order line is
                // selected.
                return await Task.FromResult(Detail_Commande_Fournisseur.Identifiant);
            }
            else if (Article_Selected is null)
            {
                UnSetArticleValues(new List<string>() { nameof(List_Commande_Fournisseur), nameof(List_Detail_Commande_Fournisseur), nameof(Commande_Fournisseur), nameof(List_Article) });
            }


            return null;
        }

        public async Task ReCalculTotal()
        {
            var taux_TVA = Facture?.Taux_TVA?.Value?.Identifiant == 0 ? null : Facture?.Taux_TVA?.Value;
            // Without an invoice rate, the fallback here is the selected article's rate, not the
            // line's own Taux_TVA.
            taux_TVA ??= (Facture is null ? null : await Facture.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == Article_Selected?.Taux_TVA);

            // A missing quantity counts as 1.
            var quantite = Quantite ?? 1;
            // The unit price is rounded to 5 decimals before multiplying, then the total to 2:
            // quantity 3 at 1.234567 gives 3 × 1.23457 = 3.70371, stored as 3.7.
            Total = Math.Round(Math.Round(quantite * Math.Round(Prix_Unitaire ?? 0, 5), 2), 2);


            // TVA_Valeur is a percentage: Total 100 at 20 gives Total_TVA 20.
            Total_TVA = Math.Round((Total ?? 0) * ((TVA_Valeur ?? 0) / 100), 2);

            var RepsTotal = Total + Total_TVA;
            var RepsTva = taux_TVA?.Neutralise == true ? (Total_TVA * -1) : 0;

            Total_TTC = RepsTotal + RepsTva;

        }

        public override void CalculTotal()
        {
            // Same rule as ReCalculTotal, with the unit price rounded to 5 decimals and the total
            // to 2, but without the VAT and all-taxes totals.
            Total = Math.Round((Quantite ?? 1) * Math.Round(Prix_Unitaire ?? 0, 5), 2);
        }

        public async Task RecalculTotal_TVA()
        {
            // Passing through null makes Total_TVA change even when the new value equals the old
            // one, so its change subscription still runs.
            Total_TVA = null;
            Total_TVA = Math.Round((Total ?? 0) * (TVA_Valeur ?? 0) / 100, 2);
        }
        #endregion

        #region Loads

        /// <summary>
        /// LoadValuesOfArticle is executed after selecting an article other way than select commande -> detail fo
        /// </summary>
        public async Task<long?> LoadValuesOfArticleAsync()
        {
            if (Article_Selected is not null)
            {
                // Unlike the order line path, the quantities are not excluded here, so they are
                // copied from the article view if it has them.
                var exceptions = new List<string>() { nameof(Identifiant), nameof(Base_Article), nameof(Detail) };

                // Loads the full article view by the selected id and copies its values onto the
                // line.
                this.SetProperties(await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Article_Selected?.Identifiant, false), exceptions);

                Article = Article_Selected?.Identifiant;
                Valide = true;

                return await Task.FromResult(Article_Selected.Identifiant);
            }
            else if (Detail_Commande_Fournisseur is null)
            {
                UnSetArticleValues(new List<string>() { nameof(List_Commande_Fournisseur), nameof(List_Detail_Commande_Fournisseur), nameof(Commande_Fournisseur), nameof(List_Article) });
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Based on taux_tva choosen on facture, get/set infos about tva on detail
        /// </summary>
        public override async Task ExecuteWhenAnyForTva(long? x)
        {
            // Set when the neutralised path has already put the article's own VAT value in place,
            // so the rate-based value below does not overwrite it.
            var tvaValeurAlreadySet = false;
            var taux_TVA = Facture?.Taux_TVA?.Value?.Identifiant == 0 ? null : Facture?.Taux_TVA?.Value;

            #region If taux TVA neutralise
            if (taux_TVA?.Neutralise == true)
            {
                // With a neutralising invoice rate, articles flagged IsNotMarchandise take the
                // rate whose Code is 9 instead of the invoice rate.
                if (Article_Selected?.IsNotMarchandise ?? false)
                {
                    var selected = (await Facture?.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Code == 9);

                    if (Taux_TVA != selected?.Identifiant)
                    {
                        Taux_TVA = selected?.Identifiant;
                        // Each early return changes only Taux_TVA and leaves the VAT fields below
                        // untouched in this call; they are filled when Taux_TVA already matches
                        // the wanted rate.
                        return;
                    }
                }
                else
                {
                    if (Taux_TVA != taux_TVA?.Identifiant)
                    {
                        Taux_TVA = taux_TVA?.Identifiant;
                        return;
                    }

                    // The line carries the invoice's neutralising rate, but its VAT value comes
                    // from the article's own rate.
                    var taux_tva_article = (await Facture?.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == Article_Selected?.Taux_TVA);
                    TVA_Valeur = taux_tva_article?.Valeur;
                    tvaValeurAlreadySet = true;
                }
            }
            else
            {
                // Without neutralisation, the invoice rate takes priority; the article's rate is
                // used only when the invoice has none.
                if (Taux_TVA != taux_TVA?.Identifiant && taux_TVA is not null)
                {
                    Taux_TVA = taux_TVA.Identifiant;
                    return;
                }

                if (Taux_TVA != Article_Selected?.Taux_TVA && taux_TVA is null)
                {
                    Taux_TVA = Article_Selected?.Taux_TVA;
                    return;
                }
            }
            #endregion

            // The remaining VAT fields are copied from the rate whose Identifiant is x, and all
            // become null when x matches no rate or there is no parent.
            var taux_tva_fk = (Facture is null ? null : await Facture.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == x);

            //certains param requierent de recalculer les valeurs de tva, d'autre non
            if (!tvaValeurAlreadySet)
            {
                TVA_Valeur = taux_tva_fk?.Valeur;
            }

            TVA_Libelle = taux_tva_fk?.Libelle;
            TVA_Code = taux_tva_fk?.Code;
            TVA_Compte_Comptable_Achat = taux_tva_fk?.Compte_Comptable_Achat;
            TVA_Compte_Comptable_Vente = taux_tva_fk?.Compte_Comptable_Vente;
            TVA_Neutralise = taux_tva_fk?.Neutralise;
        }

        /// <summary>
        /// load tous les detail de commande a partir de la commande fo selectionner
        /// </summary>
        public async Task LoadDetailsCommande_FournisseurAsync(Vue_Commande_Fournisseur_List commande)
        {
            // Both branches clear the selected order line, so callers must pick the line again
            // after reloading.
            if (commande is null)
            {
                List_Detail_Commande_Fournisseur = new();
                Detail_Commande_Fournisseur = null;
            }
            else
            {
                var details = (await DataAccessService.Current.Commande_FournisseurDataStore.GetDetails_Commande_FournisseurAsync(commande)).ToList();
                List_Detail_Commande_Fournisseur = details;
                Detail_Commande_Fournisseur = null;
            }
        }

        /// <summary>
        /// load tous les article a partir de la commande fo selectionner
        /// </summary>
        public async Task LoadArticlesAsync()
        {
            // With both an order and an order line chosen, the article list is reduced to that
            // line's article, which is also selected.
            if (Detail_Commande_Fournisseur is not null && Commande_Fournisseur is not null)
            {
                var listArticles = new List<Vue_Article_List_Light>();

                // An order line without an article searches for id 0.
                var a = (await Facture?.optimize_forChildrenToOptimize_List_Articles())?.FirstOrDefault(y => y.Identifiant == (Detail_Commande_Fournisseur?.Article ?? 0));

                if (a is not null)
                {
                    listArticles.Add(a);
                }

                List_Article = listArticles;

                Article_Selected = List_Article?.FirstOrDefault(x => x.Identifiant == Detail_Commande_Fournisseur.Article);
            }
            else
            {
                // Clearing the selection before rebuilding the list means a previously chosen
                // article has to be picked again.
                Article_Selected = null;
                List_Article = (Facture is null ? null : await Facture.optimize_forChildrenToOptimize_List_Articles())?.Where(x =>
                {
                    // A new line (Identifiant 0) lists only valid articles; an existing line also
                    // keeps its own stored article even when that article is no longer valid.
                    if (Identifiant != 0)
                    {
                        if (x.Valide != true)
                        {
                            return x.Identifiant == Article;
                        }
                        return true;
                    }
                    return x.Valide == true;
                }).ToList();
            }
        }
    }
}
