/*
 * View model for one line of a client avoir: it links the line to an invoice of the avoir's
 * client, to one of that invoice's detail lines, or to an article alone, and fills quantities,
 * prices, VAT and REP amounts from that source. The constructor loads the client's invoices, the
 * chosen invoice's details and the article list in a fixed order, blocking on each load. It then
 * wires WhenAnyValue subscriptions so that each later selection change reloads the dependent lists
 * and values. The subscriptions use Skip(1), so only changes after subscription trigger them. The
 * VAT choice is resolved by ImportDefaultTva and copied into the rate fields by
 * ExecuteWhenAnyForTva. The REP per unit and total are recomputed in MAJMontantRepLigne, and each
 * change of REP_TOTAL asks the parent avoir to reload its REP.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items {
    public class Avoir_Contenu_ClientItemViewModel : BaseAvoir_ContenuItemViewModel<Vue_Avoir_Contenu_Client_List, Entities.Avoir_Contenu_Client> {
        #region Attributes
        /// <summary>
        /// When we add a line, we send the id of the avoir at start to the next one
        /// </summary>
        public long? identifiantOfAvoirAtStart = null;
        /// <summary>
        /// Set from the constructor's _ajoutAuto argument; false unless the add constructor passes
        /// true.
        /// </summary>
        public bool ajoutAuto = false;
        /// <summary>
        /// We save the client when the page start to compare when a return happens
        /// </summary>
        private Vue_Client_List? clientAtStart = null;
        #endregion

        #region Abstract linked properties
        /// <summary>
        /// Parent avoir view model, taken from the constructor argument or, when none is given,
        /// from the ByPassService_WithReturn entry; the client, the avoir date and validation
        /// status are all read through it.
        /// </summary>
        public Avoir_ClientEditItemViewModel Avoir;
        #endregion

        #region Constructors
        public Avoir_Contenu_ClientItemViewModel() : this(null) {
            // Runs after the chained constructor, so it replaces whatever Retour_Marchandise value
            // that constructor set.
            Retour_Marchandise = false;
        }
        /// <summary>
        /// Constructor for Ajout
        /// </summary>
        public Avoir_Contenu_ClientItemViewModel(long? _identifiantOfAvoirAtStart, bool _ajoutAuto) : this(null, _identifiantOfAvoirAtStart, _ajoutAuto) {
            Retour_Marchandise = false;
        }
        /// <summary>
        /// Each load below is awaited with Wait() before the next step, because every selection
        /// depends on the list loaded just before it: client, then invoices, then invoice details,
        /// then articles.
        /// </summary>
        public Avoir_Contenu_ClientItemViewModel(Vue_Avoir_Contenu_Client_List item, long? _identifiantOfAvoirAtStart = null, bool _ajoutAuto = false, Avoir_ClientEditItemViewModel? parent = null) : base(item) {
            #region Constructor Specifics
            identifiantOfAvoirAtStart = _identifiantOfAvoirAtStart;
            ajoutAuto = _ajoutAuto;

            // A parent passed in is used as is; otherwise the avoir is read from the bypass
            // service, where it may be null, hence the null-conditional reads below.
            if (parent == null) {
                Avoir = ByPassService_WithReturn.Current.Get<Avoir_ClientEditItemViewModel>(ByPassService_WithReturn_Keys.Avoir_ClientEditItemViewModel);
            } else {
                Avoir = parent;
            }

            Task.Run(async () => {
                // Only a new line (no item) takes its goods-return flag from the avoir: true when
                // the avoir's Valide_Compta is true.
                if (item == null) {
                    if (Avoir?.Valide_Compta?.Value == true)
                        Retour_Marchandise = true;
                    else
                        Retour_Marchandise = false;
                }
            }).Wait();
            // For a new line the avoir's client is used directly; for an existing line the client
            // is reloaded from the store by the avoir client's Identifiant, or 0 when there is
            // none.
            Task.Run(async () => this.clientAtStart = item == null 
                ? Avoir?.Client?.Value 
                : await DataAccessService.Current.ClientDataStore.GetViewItemAsync(Avoir?.Client?.Value?.Identifiant ?? 0, false)).Wait();
            // A null result from the store becomes an empty list, so List_Facture_Client is never
            // null after this line.
            Task.Run(async () => this.List_Facture_Client = (await DataAccessService.Current.ClientDataStore.GetFacture_ClientsAsync(this.clientAtStart))?.ToList() ?? new List<Vue_Facture_Client_List>()).Wait();
            // identifiantOfAvoirAtStart takes priority over the item's own invoice: with 12 and 7,
            // invoice 12 is selected.
            this.Facture_Client = this.List_Facture_Client.FirstOrDefault(y => y.Identifiant == (identifiantOfAvoirAtStart ?? item?.Facture_Client));
            // The item's invoice may not be among the client's invoices; it is then fetched by id
            // and appended so the selection can still show it.
            if (this.Facture_Client == null && (item?.Facture_Client.HasValue ?? false)) {
                Task.Run(async () => {
                    this.List_Facture_Client.Add(await DataAccessService.Current.Facture_ClientDataStore.GetViewItemAsync(item.Facture_Client, false));
                    this.Facture_Client = this.List_Facture_Client.FirstOrDefault(y => y.Identifiant == (identifiantOfAvoirAtStart ?? item?.Facture_Client));
                }).Wait();
            };
            // Skip(1) drops the value WhenAnyValue emits on subscription, so only later invoice
            // changes reload the details and the articles.
            this.WhenAnyValue(x => x.Facture_Client).Skip(1).Subscribe(async x => await LoadDetails_FactureAsync(x));
            this.WhenAnyValue(x => x.Facture_Client).Skip(1).Subscribe(async x => await LoadArticlesAsync());
            // The initial detail load is done here explicitly, because the subscription above
            // skips the starting value.
            Task.Run(async () => await LoadDetails_FactureAsync(Facture_Client)).Wait();
            this.Detail_Facture_Client = this.List_Detail_Facture_Client.FirstOrDefault(x => x.Identifiant == (item?.Detail_Facture_Client));
            // Same fallback as for the invoice: a detail line referenced by the item but absent
            // from the loaded list is fetched and added.
            if (this.Detail_Facture_Client == null && (item?.Detail_Facture_Client.HasValue ?? false)) {
                Task.Run(async () => this.List_Detail_Facture_Client.Add(await DataAccessService.Current.Detail_Facture_ClientDataStore.GetViewItemAsync(item?.Detail_Facture_Client ?? 0, false))).Wait();
                this.Detail_Facture_Client = this.List_Detail_Facture_Client.FirstOrDefault(x => x.Identifiant == (item?.Detail_Facture_Client));
            };
            this.WhenAnyValue(x => x.Detail_Facture_Client).Skip(1).Subscribe(async x => await LoadArticlesAsync());
            Task.Run(async () => await LoadArticlesAsync()).Wait();
            // Preselects the item's article; for a new line the item is null, so this matches only
            // an article whose Identifiant is null.
            this.Article_Selected = List_Article?.FirstOrDefault(x => x?.Identifiant == item?.Article);
            // A detail line wins over an article: with a detail the invoiced values are loaded,
            // otherwise the article's; with neither, values are cleared while the three lists are
            // kept.
            this.WhenAnyValue(x => x.Detail_Facture_Client).Skip(1).Subscribe(async x => {
                if (Detail_Facture_Client != null)
                    await LoadValuesOfDetailAsync();
                else if (Article_Selected != null)
                    await LoadValuesOfArticleAsync();
                else
                    UnSetArticleValues(new List<string>() { nameof(List_Facture_Client), nameof(List_Detail_Facture_Client), nameof(List_Article) });
            });
            this.WhenAnyValue(x => x.Article_Selected).Skip(1).Subscribe(async x => {
                if (Detail_Facture_Client != null)
                    await LoadValuesOfDetailAsync();
                else if (Article_Selected != null)
                    await LoadValuesOfArticleAsync();
                else
                    UnSetArticleValues(new List<string>() { nameof(List_Facture_Client), nameof(List_Detail_Facture_Client), nameof(List_Article) });
            });
            // Both the VAT amount and the total before tax feed the REP tests and amounts in
            // MAJMontantRepLigne.
            this.WhenAnyValue(x => x.Montant_Total_TVA).Skip(1).Subscribe(async x => await MAJMontantRepLigne());
            this.WhenAnyValue(x => x.Prix_Total_HT).Skip(1).Subscribe(async x => await MAJMontantRepLigne());

            // Lets the parent avoir recompute its REP each time this line's total changes.
            this.WhenAnyValue(x => x.REP_TOTAL).Skip(1).Subscribe(async x => {
                if (this.Avoir != null)
                    await this.Avoir.LoadREP();
            });
            EndConstructor();


            #endregion
        }
        #endregion

        #region Properties
        [Reactive]
        public long Avoir_Contenu { get; set; }
        [Reactive]
        public long? Avoir_Client { get; set; }
        [Reactive]
        public bool Retour_Marchandise { get; set; }
        [Reactive]
        public double? REP_UVC { get; set; }
        [Reactive]
        public double? REP_TOTAL { get; set; }
        [Reactive]
        public Vue_Facture_Client_List? Facture_Client { get; set; }
        [Reactive]
        public Vue_Detail_Facture_Client_List? Detail_Facture_Client { get; set; }
        [Reactive]
        public List<Vue_Facture_Client_List> List_Facture_Client { get; set; }
        [Reactive]
        public List<Vue_Detail_Facture_Client_List> List_Detail_Facture_Client { get; set; }
        [Reactive]
        public List<Vue_Article_List_Light> List_Article { get; set; }
        [Reactive]
        public Vue_Article_List_Light Article_Selected { get; set; }
        [Reactive]
        public List<Vue_Taux_TVA_List> List_Taux_TVA { get; set; }
        [Reactive]
        public Vue_Taux_TVA_List TVA_Selected { get; set; }
        #endregion

        #region Methods
        #region Initialize
        /// <summary>
        /// Adds the VAT-rate load to the lists loaded by the base class through AddLoadListTask;
        /// Initialize_1_FKAsync and ImportDefaultTva rely on List_Taux_TVA having been filled.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync() {
            await base.Initialize_0_LoadListsAsync();
            AddLoadListTask(async () =>
            {
                List_Taux_TVA = (await DataAccessService.Current.Taux_TVADataStore.GetViewItemsAsync())?.ToList();
            });
        }
        public override async Task Initialize_1_FKAsync(Vue_Avoir_Contenu_Client_List item) {
            await base.Initialize_1_FKAsync(item);
            // Selects the rate whose Identifiant equals the associated item's Taux_TVA; null when
            // none matches.
            TVA_Selected = List_Taux_TVA.FirstOrDefault(x => x?.Identifiant == AssociatedItem?.Taux_TVA);
        }
        public override async Task Initialize_2_NNAsync(Vue_Avoir_Contenu_Client_List item) {
            await base.Initialize_2_NNAsync(item);
        }
        public override async Task Initialize_3_WhenAnyAsync(Vue_Avoir_Contenu_Client_List item) {
            await base.Initialize_3_WhenAnyAsync(item);
            // A change of the total with tax triggers the Avoir_Tva_REP entry of the async bypass
            // service.
            this.WhenAnyValue(x => x.Prix_Total_TTC).Skip(1).Subscribe(async x => await ByPassService_Async_WithoutReturn.Current.GetAsync(ByPassService_Async_WithoutReturn_Keys.Avoir_Tva_REP));
            // Each new VAT choice copies its identifier and fields onto the line.
            this.WhenAnyValue(x => x.TVA_Selected).Skip(1).Subscribe(async x => await ExecuteWhenAnyForTva(x?.Identifiant));

        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Avoir_Contenu_Client_List item) {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        /// <summary>
        /// Fills the line from the selected invoice detail and returns that detail's Identifiant,
        /// or clears the article values and returns null when no detail is selected.
        /// </summary>
        public async Task<long?> LoadValuesOfDetailAsync() {

            if(Detail_Facture_Client != null) 
            {

                List<string> propertyNames = new()
                {
                    nameof(Identifiant),
                    nameof(Quantite),
                    nameof(Prix_Unitaire),
                    nameof(Taux_TVA),
                    nameof(REP_TOTAL)
                };
                // Passes the detail and the listed property names to
                // ManipulationProperties.SetProperties; other values are assigned one by one
                // below.
                ManipulationProperties.SetProperties(this, Detail_Facture_Client, propertyNames);
                await ImportDefaultTva();
                Article = Detail_Facture_Client?.Article;
                Prix_Unitaire_Facture = Detail_Facture_Client.Prix_Unitaire;
                Quantite_Facture = Detail_Facture_Client.Quantite;
                Libelle = Detail_Facture_Client.Libelle_Facture;
                Unite_Vente = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(Detail_Facture_Client?.Unite_Vente ?? 0, false);

                // The corrected quantity and unit price start equal to the invoiced ones, so an
                // untouched line matches the invoice.
                Quantite_Corrige = Quantite_Facture;
                Prix_Unitaire_Corrige = Prix_Unitaire_Facture;
                return await Task.FromResult(Detail_Facture_Client.Identifiant);
            } else
            {
                UnSetArticleValues(new List<string>() { nameof(List_Facture_Client), nameof(List_Detail_Facture_Client), nameof(List_Article)});
            }
            return null;
        }
        /// <summary>
        /// Fills the line from an article not linked to any invoice detail; returns the article's
        /// Identifiant, or null when no article is selected or it is not found in the store.
        /// </summary>
        public async Task<long?> LoadValuesOfArticleAsync() {
            // In case in args we sent an article not linked to a detail
            if (Article_Selected != null) {
                Vue_Article_List articleVueList = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Article_Selected?.Identifiant ?? 0, false);
                if (articleVueList != null) {
                    List<string> propertyNames = new() {
                    nameof(Identifiant),
                    nameof(Quantite),
                    nameof(Prix_Unitaire),
                    nameof(Taux_TVA),
                    };
                    ManipulationProperties.SetProperties(this, articleVueList, propertyNames);

                    await ImportDefaultTva();
                    Article = articleVueList?.Identifiant;
                    Libelle = articleVueList?.Libelle_Long;
                    // Without an invoice line there are no invoiced or corrected values, so all
                    // four are reset to null.
                    Prix_Unitaire_Facture = null;
                    Quantite_Facture = null;
                    Quantite_Corrige = null;
                    Prix_Unitaire_Corrige = null;
                    Unite_Vente = await DataAccessService.Current.Unite_VenteDataStore.GetViewItemAsync(articleVueList?.Unite_Vente ?? 0, false);


                    return await Task.FromResult(articleVueList?.Identifiant);
                }
            }
            // When a detail is still selected its values are kept; only when there is neither
            // article nor detail is the line cleared.
            if (Detail_Facture_Client == null) {
                UnSetArticleValues(new List<string>() { nameof(List_Facture_Client), nameof(List_Detail_Facture_Client), nameof(List_Article) });
            }
            return null;
        }


        public async Task LoadDetails_FactureAsync(Vue_Facture_Client_List facture) {
            // A null store result becomes an empty list, so detail lookups never run on a null
            // list.
            List_Detail_Facture_Client = (await DataAccessService.Current.Facture_ClientDataStore.GetDetails_Facture_ClientAsync(facture))?.ToList() ?? new List<Vue_Detail_Facture_Client_List>();
        }

        public ReactiveCommand<object, Unit> ImportDefaultTvaCommand {
            get;
            private set;
        }

        /// <summary>
        /// Async void wrapper so the command, created through InitializeMoreCommands, can run
        /// ImportDefaultTva.
        /// </summary>
        private async void ImportDefaultTvaCommandAsync(object sender) {
            await ImportDefaultTva();
        }
        private void InitializeImportDefaultTvaCommand() {
            ImportDefaultTvaCommand = Command.Create<object>(ImportDefaultTvaCommandAsync, this);
        }

        protected override void InitializeMoreCommands() {
            base.InitializeMoreCommands();
            InitializeImportDefaultTvaCommand();
        }
        /// <summary>
        /// Picks the VAT rate by priority: the invoice detail's rate, then the paying client's
        /// rate, then the article's rate; each found step returns.
        /// </summary>
        public async Task ImportDefaultTva() {
            if (Detail_Facture_Client != null) {
                Vue_Taux_TVA_List? tvaDetail = List_Taux_TVA?.FirstOrDefault(x => x.Identifiant == Detail_Facture_Client?.Taux_TVA);
                if (tvaDetail != null) {
                    // A neutralised detail line takes the first neutralised rate of the list
                    // instead of its own.
                    if (Detail_Facture_Client?.TVA_Neutralise == true) {
                        TVA_Selected = List_Taux_TVA?.FirstOrDefault(x => x.Neutralise == true);
                    } else {
                        TVA_Selected = tvaDetail;
                    }
                    return;
                }
            }
            // Client payeur
            Vue_Client_List? clientpayeur = await DataAccessService.Current.ClientDataStore.GetWithComptePayeurAsync(Avoir?.Client?.Value?.Compte_Payeur ?? string.Empty) ?? Avoir?.Client?.Value;
            Vue_Taux_TVA_List? tvaClient = List_Taux_TVA?.FirstOrDefault(x => x.Identifiant == clientpayeur?.Taux_TVA);
            // A non-Corse client rate always applies. A Corse client rate applies only to goods or
            // REP articles; for example a service article with a Corse client falls through to the
            // article's rate.
            if (tvaClient != null && tvaClient.IsCorse && (Article_Selected?.IsNotMarchandise == false || (Article_Selected?.IsRep ?? false))) {
                TVA_Selected = tvaClient;
                return;
            } else if(tvaClient != null && !tvaClient.IsCorse) {
                TVA_Selected = tvaClient;
                return;
            }
            Vue_Taux_TVA_List? tvaArticle = List_Taux_TVA?.FirstOrDefault(x => x.Identifiant == Article_Selected?.Taux_TVA);
            TVA_Selected = tvaArticle;
        }

        /// <summary>
        /// Resolves the rate by id; an unknown or null id gives null in every TVA_ field below.
        /// </summary>
        public override async Task ExecuteWhenAnyForTva(long? x) {
            Vue_Taux_TVA_List? tva = List_Taux_TVA?.FirstOrDefault(y => y.Identifiant == x);
            // Taux_TVA is written only when it differs from the new id.
            if (Taux_TVA != x) {
                Taux_TVA = x;
            }
            TVA_Valeur = tva?.Valeur;
            TVA_Libelle = tva?.Libelle;
            TVA_Code = tva?.Code;
            TVA_Compte_Comptable_Achat = tva?.Compte_Comptable_Achat;
            TVA_Compte_Comptable_Vente = tva?.Compte_Comptable_Vente;
            TVA_Neutralise = tva?.Neutralise;
        }
        #endregion Initialize

        /// <summary>
        /// With an invoice selected, the article list holds at most the article of the selected
        /// detail line; with no detail the id 0 is looked up.
        /// </summary>
        public async Task LoadArticlesAsync() {
            if(Facture_Client != null) {
                List<Vue_Article_List_Light> listArticles = new();
                Vue_Article_List_Light? article = await DataAccessService.Current.ArticleDataStore.GetLightItemAsync(Detail_Facture_Client?.Article ?? 0);
                if (article != null)
                    listArticles.Add(article);
                List_Article = listArticles;
                Article_Selected = List_Article?.FirstOrDefault(x => x.Identifiant == Detail_Facture_Client.Article);
            } else {
                Article_Selected = null;
                // Without an invoice, valid articles are listed; an existing line (Identifiant not
                // 0) also keeps its current article, for example article 55 even if it is no
                // longer valid.
                List_Article = (Facture_Client == null)
                    ? (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()).Where(x =>
                        Identifiant == 0
                            ? x.Valide == true
                            : x.Valide == true || x.Identifiant == Article
                    ).ToList()
                    : new List<Vue_Article_List_Light>();
            }    
        }


        /// <summary>
        /// Recomputes the REP per unit and total for this line; both start at null so a line
        /// outside the REP conditions ends with null values.
        /// </summary>
        public async Task MAJMontantRepLigne() {
            // For ligne this calcule is at ligne level for full returns
            REP_UVC = null;
            REP_TOTAL = null;
            // REP applies only when the avoir date is on or after the client's REP date (or a
            // fixed default when the client has none), and the client is REP-able without being
            // REP-able-but-not-facturable. A null avoir date fails the comparison.
            if(Avoir?.Date_Avoir?.Value >= (Avoir?.Client?.Value?.Date_Rep ?? new DateTime(2024, 10, 01)) && Avoir?.Client?.Value?.IsRepable == true && Avoir?.Client?.Value?.IsRepableButNotFacturable == false) {
                // The unit REP is looked up only when the invoice line carries a positive REP or
                // the article is REP-facturable, and the line's VAT amount is positive.
                if((Detail_Facture_Client?.REP_UVC > 0d || (Article_Selected?.IsRepFacturable ?? false)) && Montant_Total_TVA > 0) {
                    REP_UVC = 0d;
                    REP_TOTAL = 0d;
                    double moyenne = 0d;
                    // on reprends le prix de la facture d’origine s’il existe
                    if (Detail_Facture_Client != null) {
                        // This line is reached only when the condition above held.
                        // With an invoice line present, a null REP_UVC fails the "> 0" test, so
                        // this only runs if the article is REP-facturable. In that case a null
                        // value counts as 0.
                        moyenne = Detail_Facture_Client?.REP_UVC ?? 0d;
                    }
                    // sinon on calcule la moyenne du prix des factures avec la « date avoir client » moins un an dans le passé,
                    else {
                        // Without an invoice line the value comes from the store for the article
                        // and the avoir date, or today when the avoir has no date.
                        moyenne = await DataAccessService.Current.ArticleDataStore.GetSommeREPArticleAsync(Article_Selected?.Identifiant ?? 0, Avoir?.Date_Avoir?.Value ?? DateTime.Today);
                        // A result of exactly 0 triggers a second lookup with the date moved back
                        // one year.
                        if (moyenne == 0) {
                            // si aucun des éléments précédent n’est trouvé ou est nul, calculer la moyenne du prix des factures avec la « date avoir client » un an dans le passé.
                            moyenne = await DataAccessService.Current.ArticleDataStore.GetSommeREPArticleAsync(Article_Selected?.Identifiant ?? 0, (Avoir?.Date_Avoir?.Value ?? DateTime.Today).AddYears(-1));
                        }
                    }
                    // Rounded to 3 decimals, and kept only when the total before tax is positive;
                    // otherwise 0.
                    REP_UVC = Prix_Total_HT > 0 ? Math.Round(moyenne, 3) : 0d;
                }
                // Quantity is Quantite, or if null the invoiced minus the corrected quantity.
                // Example: REP_UVC 0.125 and Quantite 4 give 0.5. When the unit REP was skipped,
                // REP_UVC is null and counts as 0, so REP_TOTAL becomes 0 rather than null.
                double rep = Prix_Total_HT > 0 ? Math.Round((REP_UVC ?? 0d) * (Quantite ?? (Quantite_Facture - Quantite_Corrige ?? 0)), 3) : 0d;
                // Writing only on a difference keeps the REP_TOTAL subscription from calling the
                // parent when the value is unchanged.
                if (REP_TOTAL != rep)
                    REP_TOTAL = rep;
            }
            
            
        }
        #endregion
    }
}
