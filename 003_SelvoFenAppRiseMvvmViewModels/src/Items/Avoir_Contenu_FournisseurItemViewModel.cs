/*
 * Drives one line of a supplier credit note: the user picks a supplier invoice, then one of its
 * detail lines (or transport lines, for a transport invoice), or an article, and the line's label,
 * unit, quantities, prices and VAT rate are copied from whichever source is chosen. The parent
 * credit-note editor comes from a shared bypass service and supplies the supplier, the VAT rate
 * list and a refresh hook. The constructor loads the supplier's invoices and restores the saved
 * invoice, detail and article in that order, blocking on each load. Each property is subscribed
 * only after its initial value is set, and with Skip(1), so restoring a saved line does not re-run
 * the cascade.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Reactive.Linq;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Avoir_Contenu_FournisseurItemViewModel : BaseAvoir_ContenuItemViewModel<Vue_Avoir_Contenu_Fournisseur_List, Avoir_Contenu_Fournisseur>
    {
        /* Initialisation */
        public long? identifiantOfAvoirAtStart;
        public bool ajoutAuto = false;
        /// <summary>
        /// Supplier read from the parent credit note during construction; it decides which invoices
        /// are offered in List_Facture_Fournisseur.
        /// </summary>
        private Vue_Fournisseur_List fournisseurAtStart;
        /// <summary>
        /// Parent credit-note editor taken from the bypass service; every use goes through
        /// null-conditional access, so a missing parent gives null supplier, rate and list values.
        /// </summary>
        public Avoir_FournisseurEditItemViewModel Avoir;

        /// <summary>
        /// Chains to the main constructor with no saved line, so no invoice, detail or article is
        /// preselected.
        /// </summary>
        public Avoir_Contenu_FournisseurItemViewModel() : this((Vue_Avoir_Contenu_Fournisseur_List)null) {
            this.Avoir = ByPassService_WithReturn.Current.Get<Avoir_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.Avoir);
            return;
        }

        /// <summary>
        /// Passes an invoice identifier to preselect; in the main constructor it is matched against
        /// invoice identifiers before the saved line's own invoice.
        /// </summary>
        public Avoir_Contenu_FournisseurItemViewModel(long? _identifiantOfAvoirAtStart, bool _ajoutAuto) : this((Vue_Avoir_Contenu_Fournisseur_List)null, _identifiantOfAvoirAtStart, _ajoutAuto) {
            this.Avoir = ByPassService_WithReturn.Current.Get<Avoir_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.Avoir);
            return;
        }

        public Avoir_Contenu_FournisseurItemViewModel(Vue_Avoir_Contenu_Fournisseur_List item, long? _identifiantOfAvoirAtStart = null, bool _ajoutAuto = false) : base(item) {
            this.Avoir = ByPassService_WithReturn.Current.Get<Avoir_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.Avoir);
            this.identifiantOfAvoirAtStart = _identifiantOfAvoirAtStart;
            this.ajoutAuto = _ajoutAuto;

            // Blocks until the invoice list is loaded, so the FirstOrDefault below never runs on a
            // null list; a null result from the store becomes an empty list.
            Task.Run(async () => {
                this.fournisseurAtStart = this.Avoir?.Fournisseur?.Value;
                this.List_Facture_Fournisseur = ((await DataAccessService.Current.FournisseurDataStore.GetFacture_FournisseursAsync(this.fournisseurAtStart))?.ToList()) ?? new List<Vue_Facture_Fournisseur_List>();
            }).Wait();

            // Example: identifiantOfAvoirAtStart 12 and a saved invoice 7 selects invoice 12; if
            // 12 is not in the list, nothing is selected and 7 is not tried.
            this.Facture_Fournisseur = this.List_Facture_Fournisseur.FirstOrDefault(y => y.Identifiant == (this.identifiantOfAvoirAtStart ?? item?.Facture_Fournisseur));

            // WhenAnyValue emits the current value on subscription; Skip(1) drops it so only later
            // user changes reload the detail lists and the article list.
            this.WhenAnyValue(x => x.Facture_Fournisseur).Skip(1).Subscribe(async x => await this.LoadDetails_FactureAsync(x));
            this.WhenAnyValue(x => x.Facture_Fournisseur).Skip(1).Subscribe(async x => await this.LoadArticlesAsync());
            // Detail lists for the initial invoice must exist before the saved detail and
            // transport lines can be looked up just below.
            Task.Run(async () => await this.LoadDetails_FactureAsync(this.Facture_Fournisseur)).Wait();

            // With no saved item both lookups compare against null.
            this.Detail_Facture_Fournisseur = this.List_Detail_Facture_Fournisseur.FirstOrDefault(x => x.Identifiant == item?.Detail_Facture_Fournisseur);
            this.Detail_Facture_Fournisseur_Transport = this.List_Detail_Facture_Fournisseur_Transport.FirstOrDefault(x => x.Identifiant == item?.Detail_Facture_Fournisseur_Transport);

            // A change of detail or transport line rebuilds the article list, since with an
            // invoice that list holds only the line's article.
            this.WhenAnyValue(x => x.Detail_Facture_Fournisseur, x => x.Detail_Facture_Fournisseur_Transport).Skip(1).Subscribe(async x => await this.LoadArticlesAsync());
            // Builds the initial article list before restoring the saved article, so
            // Article_Selected can be found in it.
            Task.Run(async () => await this.LoadArticlesAsync()).Wait();
            this.Article_Selected = this.List_Article?.FirstOrDefault(x => x?.Identifiant == item?.Article);

            // Priority is detail line, then transport line, then article; with none of them the
            // line's article values are cleared, passing the names of the four list properties.
            this.WhenAnyValue(x => x.Detail_Facture_Fournisseur, x => x.Detail_Facture_Fournisseur_Transport).Skip(1).Subscribe(async x => {
                if (this.Detail_Facture_Fournisseur != null) {
                    await this.LoadValuesOfDetailAsync();
                }
                else if (this.Detail_Facture_Fournisseur_Transport != null) {
                    await this.LoadValuesOfDetailTransportAsync();
                }
                else if (this.Article_Selected != null) {
                    await this.LoadValuesOfArticleAsync();
                }
                else {
                    this.UnSetArticleValues(new List<string>() { "List_Facture_Fournisseur", "List_Detail_Facture_Fournisseur", "List_Detail_Facture_Fournisseur_Transport", "List_Article" });
                }
            });
            // Same priority chain on article changes, so a selected detail or transport line still
            // overrides a manually chosen article.
            this.WhenAnyValue(x => x.Article_Selected).Skip(1).Subscribe(async x => {
                if (this.Detail_Facture_Fournisseur != null) {
                    await this.LoadValuesOfDetailAsync();
                }
                else if (this.Detail_Facture_Fournisseur_Transport != null) {
                    await this.LoadValuesOfDetailTransportAsync();
                }
                else if (this.Article_Selected != null) {
                    await this.LoadValuesOfArticleAsync();
                }
                else {
                    this.UnSetArticleValues(new List<string>() { "List_Facture_Fournisseur", "List_Detail_Facture_Fournisseur", "List_Detail_Facture_Fournisseur_Transport", "List_Article" });
                }
            });

            // Called only after every subscription is in place.
            this.EndConstructor();
        }

        [Reactive] public long Avoir_Contenu { get; set; }
        [Reactive] public long? Avoir_Fournisseur { get; set; }
        [Reactive] public Vue_Facture_Fournisseur_List Facture_Fournisseur { get; set; }
        [Reactive] public Vue_Detail_Facture_Fournisseur_List Detail_Facture_Fournisseur { get; set; }
        [Reactive] public Vue_Detail_Facture_Fournisseur_Transport_List Detail_Facture_Fournisseur_Transport { get; set; }
        [Reactive] public List<Vue_Facture_Fournisseur_List> List_Facture_Fournisseur { get; set; }
        [Reactive] public List<Vue_Detail_Facture_Fournisseur_List> List_Detail_Facture_Fournisseur { get; set; }
        [Reactive] public List<Vue_Detail_Facture_Fournisseur_Transport_List> List_Detail_Facture_Fournisseur_Transport { get; set; }
        [Reactive] public List<Vue_Article_List_Light> List_Article { get; set; }
        [Reactive] public Vue_Article_List_Light Article_Selected { get; set; }

        /* Obligatoire - Chargement des listes déroulantes */
        public override async Task Initialize_0_LoadListsAsync() {
            await base.Initialize_0_LoadListsAsync();
        }

        public override async Task Initialize_1_FKAsync(Vue_Avoir_Contenu_Fournisseur_List item) {
            await base.Initialize_1_FKAsync(item);
        }

        public override async Task Initialize_2_NNAsync(Vue_Avoir_Contenu_Fournisseur_List item) {
            await base.Initialize_2_NNAsync(item);
        }

        /// <summary>
        /// Adds the price chain on top of the base subscriptions.
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(Vue_Avoir_Contenu_Fournisseur_List item) {
            await base.Initialize_3_WhenAnyAsync(item);

            /* Evènements */
            this.WhenAnyValue(x => x.Prix_Total_TTC).Skip(1).Subscribe(async x => { await ByPassService_Async_WithoutReturn.Current.GetAsync(ByPassService_Async_WithoutReturn_Keys.RefreshAvoir); });
            // Recomputes the total including VAT from the amount before VAT plus the VAT amount:
            // 100 and 20 give 120, which in turn fires the subscription above and asks the parent
            // credit note to refresh.
            this.WhenAnyValue(x => x.Montant_Total_TVA).Skip(1).Subscribe(async x => this.Prix_Total_TTC = this.Prix_Total_HT + this.Montant_Total_TVA);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Avoir_Contenu_Fournisseur_List item) {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }

        public async Task<long?> LoadValuesOfDetailTransportAsync() {
            if (this.Detail_Facture_Fournisseur_Transport != null) {
                // Copies matching properties from the transport line, passing Identifiant,
                // Quantite and Prix_Unitaire as names.
                this.SetProperties(this.Detail_Facture_Fournisseur_Transport, new List<string>() { "Identifiant", "Quantite", "Prix_Unitaire" });
                // A transport line's unit price is derived as total divided by quantity, rounded
                // to 3 decimals: total 100 and quantity 3 give 33.333; a null or zero quantity
                // gives 0 instead of a division.
                this.Prix_Unitaire_Facture = (this.Detail_Facture_Fournisseur_Transport.Quantite ?? 0) == 0 ? 0 : Math.Round((this.Detail_Facture_Fournisseur_Transport.Total ?? 0) / (this.Detail_Facture_Fournisseur_Transport.Quantite ?? 0), 3);
                this.Quantite_Facture = this.Detail_Facture_Fournisseur_Transport.Quantite;

                this.Libelle = this.Detail_Facture_Fournisseur_Transport.Libelle_Facture;
                this.Unite_Vente = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(this.Detail_Facture_Fournisseur_Transport?.Unite_Vente ?? 0, false);
                // Corrected quantity and price start equal to the invoiced values.
                this.Quantite_Corrige = this.Quantite_Facture;
                this.Prix_Unitaire_Corrige = this.Prix_Unitaire_Facture;

                // The supplier's VAT rate is preferred over anything the invoice line carries.
                Vue_Taux_TVA_List taux = await DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(this.Avoir?.Fournisseur?.Value?.Taux_TVA, false);
                if (taux == null) {
                    /* Par défaut, on fixe le taux normal (2 code de l'application) pas de info de taux de la facture */
                    this.Taux_TVA = 2;
                }
                else {
                    this.Taux_TVA = taux.Identifiant;
                }

                // Returns the transport line's identifier; null is returned when no transport line
                // is selected.
                return await Task.FromResult(this.Detail_Facture_Fournisseur_Transport?.Identifiant);
            }
            else {
                this.UnSetArticleValues(new List<string>() { "List_Facture_Fournisseur", "List_Detail_Facture_Fournisseur", "List_Detail_Facture_Fournisseur_Transport", "List_Article" });
            }

            return null;
        }
        public async Task<long?> LoadValuesOfDetailAsync() {
            if (this.Detail_Facture_Fournisseur != null) {
                this.SetProperties(this.Detail_Facture_Fournisseur, new List<string>() { "Identifiant", "Quantite", "Prix_Unitaire" });
                // Unlike transport lines, ordinary detail lines carry their unit price directly.
                this.Prix_Unitaire_Facture = this.Detail_Facture_Fournisseur.Prix_Unitaire;
                this.Quantite_Facture = this.Detail_Facture_Fournisseur.Quantite;

                this.Libelle = this.Detail_Facture_Fournisseur.Libelle_Facture;
                this.Unite_Vente = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(this.Detail_Facture_Fournisseur?.Unite_Vente ?? 0, false);
                this.Quantite_Corrige = this.Quantite_Facture;
                this.Prix_Unitaire_Corrige = this.Prix_Unitaire_Facture;

                // Supplier's rate first; when it cannot be found, the rate of the line's article
                // is used.
                Vue_Taux_TVA_List taux = await DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(this.Avoir?.Fournisseur?.Value?.Taux_TVA, false);
                if (taux == null) {
                    /* Par défaut, on reprend le taux de l'article sans info de taux de la facture */
                    Vue_Article_List article = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(this.Detail_Facture_Fournisseur?.Article, false);
                    this.Taux_TVA = article?.Taux_TVA;
                }
                else {
                    this.Taux_TVA = taux.Identifiant;
                }

                return await Task.FromResult(this.Detail_Facture_Fournisseur.Identifiant);
            }
            else {
                this.UnSetArticleValues(new List<string>() { "List_Facture_Fournisseur", "List_Detail_Facture_Fournisseur", "List_Detail_Facture_Fournisseur_Transport", "List_Article" });
            }

            return null;
        }
        /// <summary>
        /// IsFactureTransport is nullable: true loads transport lines, false loads ordinary lines,
        /// and null or no invoice leaves both lists empty. The list of the other kind is always
        /// emptied, so only one kind can be picked.
        /// </summary>
        public async Task LoadDetails_FactureAsync(Vue_Facture_Fournisseur_List facture) {
            if (facture?.IsFactureTransport ?? false) {
                this.List_Detail_Facture_Fournisseur_Transport = ((await DataAccessService.Current.Facture_FournisseurDataStore.GetDetail_Facture_Fournisseur_TransportsAsync(facture))?.ToList()) ?? new List<Vue_Detail_Facture_Fournisseur_Transport_List>();
                this.List_Detail_Facture_Fournisseur = new List<Vue_Detail_Facture_Fournisseur_List>();
            }
            else if (facture?.IsFactureTransport == false) {
                this.List_Detail_Facture_Fournisseur = ((await DataAccessService.Current.Facture_FournisseurDataStore.GetDetails_Facture_FournisseurAsync(facture))?.ToList()) ?? new List<Vue_Detail_Facture_Fournisseur_List>();
                this.List_Detail_Facture_Fournisseur_Transport = new List<Vue_Detail_Facture_Fournisseur_Transport_List>();
            }
            else {
                this.List_Detail_Facture_Fournisseur = new List<Vue_Detail_Facture_Fournisseur_List>();
                this.List_Detail_Facture_Fournisseur_Transport = new List<Vue_Detail_Facture_Fournisseur_Transport_List>();
            }
        }
        public async Task LoadArticlesAsync() {
            if (this.Facture_Fournisseur != null) {
                List<Vue_Article_List_Light> listArticles = new List<Vue_Article_List_Light>();
                // With an invoice, the list holds at most one article, the one of the selected
                // detail line or else of the transport line; 0 is looked up when neither is
                // selected.
                Vue_Article_List_Light articleVueList = await DataAccessService.Current.ArticleDataStore.GetLightItemAsync(this.Detail_Facture_Fournisseur?.Article ?? this.Detail_Facture_Fournisseur_Transport?.Article ?? 0);
                if (articleVueList != null) {
                    listArticles.Add(articleVueList);
                }
                this.List_Article = listArticles;
                // Auto-selecting that article fires the Article_Selected subscription from the
                // constructor.
                this.Article_Selected = this.List_Article?.FirstOrDefault(x => x.Identifiant == (this.Detail_Facture_Fournisseur?.Article ?? this.Detail_Facture_Fournisseur_Transport?.Article ?? 0));
            }
            else {
                // Cleared before the list is replaced, so no selection points outside the new
                // list.
                this.Article_Selected = null;
                // Without an invoice every article is offered, filtered by validity: a new line
                // (Identifiant 0) sees only valid articles, while a saved line sees valid ones
                // plus its own current article even if invalid; a null Valide counts as invalid.
                this.List_Article = this.Facture_Fournisseur == null ? (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).Where(x => (this.Identifiant != 0 ? (!(x.Valide ?? false) ? x.Identifiant == this.Article : true) : (x.Valide ?? false))).ToList() : new List<Vue_Article_List_Light>();
            }
        }
        /// <summary>
        /// Fills the line from the full article record; it returns the article identifier, or null
        /// when no article is selected or it cannot be loaded.
        /// </summary>
        public async Task<long?> LoadValuesOfArticleAsync() {
            if (this.Article_Selected != null) {
                Vue_Article_List articleVueList = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(this.Article_Selected?.Identifiant ?? 0, false);
                if (articleVueList != null) {
                    this.SetProperties(articleVueList, new List<string>() { "Identifiant", "Quantite", "Prix_Unitaire" });

                    this.Article = articleVueList?.Identifiant;
                    this.Libelle = articleVueList?.Libelle_Facture;
                    // No invoice backs a manual article, so the invoiced and corrected quantities
                    // and prices are reset.
                    this.Prix_Unitaire_Facture = null;
                    this.Quantite_Facture = null;
                    this.Quantite_Corrige = null;
                    this.Prix_Unitaire_Corrige = null;
                    this.Unite_Vente = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(articleVueList?.Unite_Vente ?? 0, false);

                    return await Task.FromResult(articleVueList?.Identifiant);
                }
            }

            // Values are cleared only when no detail or transport line is selected, so a failed
            // article lookup does not wipe values copied from an invoice line.
            if (this.Detail_Facture_Fournisseur == null && this.Detail_Facture_Fournisseur_Transport == null) {
                this.UnSetArticleValues(new List<string>() { "List_Facture_Fournisseur", "List_Detail_Facture_Fournisseur", "List_Detail_Facture_Fournisseur_Transport", "List_Article" });
            }

            return await Task.FromResult<long?>(null);
        }
        /// <summary>
        /// Chooses the line's VAT rate from the parent credit note, then copies the details of the
        /// rate given as x onto the line.
        /// </summary>
        public override async Task ExecuteWhenAnyForTva(long? x) {
            bool actionFaite = false;

            Vue_Fournisseur_List fournisseur = this.Avoir?.Fournisseur?.Value;
            // The base rate is ignored when there is no supplier or the supplier's rate is 0;
            // otherwise it is the parent's current rate.
            Vue_Taux_TVA_List baseTaux = fournisseur?.Taux_TVA == 0 || fournisseur == null ? null : this.Avoir?.Taux_TVA?.Value;
            if (baseTaux?.Neutralise == true) {
                // Under a neutralised base rate, a non-merchandise article that is not transport
                // takes the rate with code 9 from the parent's list.
                if (this.Article_Selected?.IsNotMarchandise == true && this.Article_Selected?.Is_Transport != true) {
                    Vue_Taux_TVA_List taux = this.Avoir?.List_Taux_TVA?.FirstOrDefault(y => y.Code == 9);
                    if (this.Taux_TVA != taux?.Identifiant) {
                        this.Taux_TVA = taux?.Identifiant;
                    }
                }
                else if (this.Taux_TVA != baseTaux?.Identifiant) {
                    this.Taux_TVA = baseTaux?.Identifiant;
                }
                else {
                    // The rate already matches the base: the VAT value comes from the article's
                    // rate, or from the transport line when that rate is not in the list, and is
                    // kept over the value from x below.
                    Vue_Taux_TVA_List taux = this.Avoir?.List_Taux_TVA?.FirstOrDefault(y => y.Identifiant == this.Article_Selected?.Taux_TVA);
                    this.TVA_Valeur = taux != null ? taux.Valeur : this.Detail_Facture_Fournisseur_Transport?.TVA_Valeur;
                    actionFaite = true;
                }
            }
            else if (this.Taux_TVA != baseTaux?.Identifiant && baseTaux != null) {
                this.Taux_TVA = baseTaux?.Identifiant;
            }
            else if (this.Taux_TVA != this.Article_Selected?.Taux_TVA && baseTaux == null) {
                this.Taux_TVA = this.Article_Selected != null ? this.Article_Selected?.Taux_TVA : this.Detail_Facture_Fournisseur_Transport != null ? 2 : (long)1;
            }

            /* 2. Dans tous les cas on récupère le taux de TVA selectionné */
            Vue_Taux_TVA_List tauxTVA = this.Avoir?.List_Taux_TVA?.FirstOrDefault(y => y.Identifiant == x);
            // Skipped when the neutralised branch above already set TVA_Valeur.
            if (!actionFaite) {
                this.TVA_Valeur = tauxTVA?.Valeur;
            }
            // Label, code, accounts and neutralised flag always follow the rate matching x, and
            // become null when x is not in the parent's list.
            this.TVA_Libelle = tauxTVA?.Libelle;
            this.TVA_Code = tauxTVA?.Code;
            this.TVA_Compte_Comptable_Achat = tauxTVA?.Compte_Comptable_Achat;
            this.TVA_Compte_Comptable_Vente = tauxTVA?.Compte_Comptable_Vente;
            this.TVA_Neutralise = tauxTVA?.Neutralise;
        }
    }
}
