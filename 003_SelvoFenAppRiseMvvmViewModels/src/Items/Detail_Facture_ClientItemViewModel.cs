/*
 * View model for one line of a client invoice, whose values are copied either from a chosen client
 * order line or from a chosen article. Setup runs in stages. Order and VAT lists come from the
 * parent invoice view model. Selections are then restored from the associated entity. Reactive
 * subscriptions follow, chaining order, order lines, articles and copied values. Last, the
 * starting quantity is recorded. VAT, quantity and price changes recompute the line totals and the
 * REP amount, which in turn ask the parent invoice to recalculate its totals or reload REP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using SelvoFen.App;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Detail_Facture_ClientItemViewModel : BaseDetailItemViewModel<Vue_Detail_Facture_Client_List, Detail_Facture_Client>
    {
        /// <summary>
        /// Parent invoice view model. It supplies the cached order, article and VAT lists and the
        /// invoice date and client used by the REP and default VAT rules.
        /// </summary>
        public Facture_ClientEditItemViewModel Facture;
        /// <summary>
        /// Order to preselect at start. It takes precedence over the associated entity's
        /// Commande_Client in Initialize_1_FKAsync.
        /// </summary>
        private readonly long? identifiantOfCommandeAtStart;
        /// <summary>
        /// Delegates with no item, so the parent is resolved through ByPassService_WithReturn.
        /// </summary>
        public Detail_Facture_ClientItemViewModel() : this(null)
        {
        }

        public Detail_Facture_ClientItemViewModel(Vue_Detail_Facture_Client_List item = null, long? idCommandeAtStart = null,Facture_ClientEditItemViewModel parent = null) : base(item)
        {
            identifiantOfCommandeAtStart = idCommandeAtStart;
            // A parent passed in wins; otherwise the one registered under InterneDataBinding is
            // used.
            Facture = parent ?? ByPassService_WithReturn.Current.Get<Facture_ClientEditItemViewModel>(ByPassService_WithReturn_Keys.InterneDataBinding) ;
            // Shared lists are taken from the parent before EndConstructor runs, so they are
            // already set when it executes.
            forOptimizeListPays = Facture?.forChildrenToOptimize_ListPays;
            forOptimizeListSousCatIndep = Facture?.forChildrenToOptimize_ListSousCatIndep;
            EndConstructor();
        }

        /// <summary>
        /// An order line takes priority over an article. With neither selected, article values are
        /// unset, with the names of the order and article selections and lists passed along.
        /// </summary>
        private async Task LoadValuesAsync()
        {
            if (Detail_Commande_Client is not null)
            {
                await LoadValuesOfDetailAsync();
            }
            else if (Article_Selected is not null)
            {
                await LoadValuesOfArticleAsync();
            }
            else
            {
                UnSetArticleValues(["List_Commande_Client", "List_Detail_Commande_Client", "Commande_Client", "List_Article"]);
            }
        }

        #region properties
        [Reactive] public Vue_Commande_Client_List Commande_Client
        {
            get;
            set;
        }
        [Reactive] public Vue_Detail_Commande_Client_List Detail_Commande_Client
        {
            get;
            set;
        }
        [Reactive] public Vue_Article_List_Light Article_Selected
        {
            get;
            set;
        }
        [Reactive] public List<Vue_Commande_Client_List> List_Commande_Client
        {
            get;
            set;
        }
        [Reactive] public List<Vue_Detail_Commande_Client_List> List_Detail_Commande_Client
        {
            get;
            set;
        }
        [Reactive] public List<Vue_Article_List_Light> List_Article
        {
            get;
            set;
        }

        [Reactive] public List<Vue_Taux_TVA_List> List_Taux_TVA
        {
            get;
            set;
        }

        [Reactive] public Vue_Taux_TVA_List TVA_Selected
        {
            get;
            set;
        }


        /// <summary>
        /// Quantity when the line was loaded, captured in Initialize_4. For an existing line it is
        /// added back to the order's remaining quantity in the over-quantity check.
        /// </summary>
        [Reactive] [Attributes.Hide(true)] public double? Qte_initiale
        {
            get;
            set;
        }
        [Reactive] [Attributes.Hide(true)] public long Detail
        {
            get;
            set;
        }
        [Reactive] [Attributes.Hide(true)] public long Facture_Client
        {
            get;
            set;
        }
        [Reactive] public double? Total_TVA
        {
            get;
            set;
        }
        [Reactive] public double? Total_TTC
        {
            get;
            set;
        }
        [Reactive] public double? REP_UVC
        {
            get;
            set;
        }
        [Reactive] public double? REP_TOTAL
        {
            get;
            set;
        }
        [Reactive] public bool CanEditPrixBase
        {
            get;
            set;
        }
        [Reactive] public string MappedInformation_Facture_Client
        {
            get;
            set;
        }
        #endregion



        #region Initializers
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // Both lists are registered as load tasks through the parent's shared loaders rather
            // than awaited here.
            AddLoadListTask(async () => List_Commande_Client = (await Facture?.optimize_get_commandesClient())?.ToList());
            AddLoadListTask(async () => List_Taux_TVA = (await Facture?.optimize_forChildrenToOptimize_List_Taux_Tva())?.ToList());
        }

        public override async Task Initialize_1_FKAsync(Vue_Detail_Facture_Client_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // Each step searches a list filled by the previous await. The order is picked first,
            // then its lines are loaded so the order line can be matched, then articles are loaded
            // from that choice.
            Commande_Client = List_Commande_Client.FirstOrDefault(y => y.Identifiant == (identifiantOfCommandeAtStart??((Detail_Facture_Client?)AssociatedItem)?.Commande_Client));
            await LoadDetailsCommande_ClientAsync(Commande_Client);
            Detail_Commande_Client = List_Detail_Commande_Client.FirstOrDefault(x => x.Identifiant == ((Detail_Facture_Client?)AssociatedItem)?.Detail_Commande_Client);
            await LoadArticlesAsync();
            // The associated entity is cast to Detail and Base_Article to read its article and VAT
            // identifiers.
            Article_Selected = List_Article?.FirstOrDefault(x => x?.Identifiant == ((Detail?)AssociatedItem)?.Article);
            TVA_Selected = List_Taux_TVA.FirstOrDefault(x => x?.Identifiant == ((Base_Article?)AssociatedItem)?.Taux_TVA);
        }
        public override async Task Initialize_2_NNAsync(Vue_Detail_Facture_Client_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Detail_Facture_Client_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            // Skip(1) drops the value WhenAnyValue emits on subscription, so the selections
            // restored in Initialize_1 do not start reloads. A new order reloads its lines, then
            // the article list.
            this.WhenAnyValue(x => x.Commande_Client).Skip(1).Subscribe(async x => { await LoadDetailsCommande_ClientAsync(x);await LoadArticlesAsync();});
            this.WhenAnyValue(x => x.Detail_Commande_Client).Skip(1).Subscribe(async x => { await LoadArticlesAsync(); });
            this.WhenAnyValue(x => x.Article_Selected).Skip(1).Subscribe(x => { Article = x?.Identifiant; });
            // A second subscription on the same property copies the order line's values after the
            // article list reload above is triggered.
            this.WhenAnyValue(x => x.Detail_Commande_Client).Skip(1).Subscribe(async x => { await LoadValuesAsync(); });
            // A new article copies its values, then recomputes REP, since REP depends on the
            // article flags.
            this.WhenAnyValue(x => x.Article_Selected).Skip(1).Subscribe(async x => { await LoadValuesAsync();await MAJMontantRepLigne(); });
            
            this.WhenAnyValue(x => x.TVA_Selected).Skip(1).Subscribe(async x => { await ExecuteWhenAnyForTva(x?.Identifiant); });
            this.WhenAnyValue(x => x.Total,x=>x.Total_TVA).Skip(1).Subscribe(async x => await MAJMontantRepLigne());
            // Only a positive REP total makes the parent reload its REP data.
            this.WhenAnyValue(x => x.REP_TOTAL).Skip(1).Subscribe(async x =>
            {
                if (Facture is not null == true && x > 0)
                {
                    await Facture.LoadREP();
                }
            });
            this.WhenAnyValue(x => x.Total_TTC).Skip(1).Subscribe(async x => await Facture?.RecalculateFacture_Client_Total());
            // Any change to the net total, VAT rate or VAT total reruns ReCalculTotal.
            this.WhenAnyValue(x => x.Total, x => x.TVA_Valeur, x => x.Total_TVA).Skip(1).Subscribe(async x => await ReCalculTotal());
            // A null quantity counts as 0. Exceeding the order's remaining quantity only shows a
            // message; the value is kept.
            this.WhenAnyValue(x => x.Quantite).Skip(1).Select(x => x ?? 0).Subscribe(async x =>
            {
                if (Detail_Commande_Client is not null)
                {
                    double qteresteafacturerCommande = Convert.ToDouble(Detail_Commande_Client?.Qte_Reste_A_Facturer ?? 0);
                    // Example for an existing line: 3 left to invoice and 5 initially saved gives
                    // a limit of 8, so entering 7 shows no message.
                    if (Identifiant != 0)
                    {
                        qteresteafacturerCommande += Qte_initiale ?? 0;
                    }
                    if (x > qteresteafacturerCommande)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation($"La quantité saisie pour l'article {Detail_Commande_Client?.Code_Article} est superieur à la quantité restante à facturer ({qteresteafacturerCommande}) sur la commande client {Detail_Commande_Client?.MappedInformation_Commande_Client}", true);
                    }
                }
            });
            // No Skip here, so the initial article also sets CanEditPrixBase. It becomes true only
            // for an IsRep article when the connected user's Identifiant is not 1.
            this.WhenAnyValue(x => x.Article_Selected).Subscribe(async x =>
            {
                if ((x?.IsRep ?? false) && ShellViewModel.Current.ConnectedUser.Identifiant != 1)
                {
                    CanEditPrixBase = true;
                }
                else
                {
                    CanEditPrixBase = false;
                }
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Detail_Facture_Client_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            // Captured after subscriptions exist and after the base has loaded the entity's
            // quantity.
            Qte_initiale = Quantite;
        }
        #endregion

        #region Commands

        public ReactiveCommand<object, Unit> ImportDefaultTvaCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Wraps ImportDefaultTva so it can be bound as a command.
        /// </summary>
        private async void ImportDefaultTvaCommandAsync(object sender)
        {
            await ImportDefaultTva();
        }

        private void InitializeImportDefaultTvaCommand()
        {
            this.ImportDefaultTvaCommand =
                Command.Create<object>(this.ImportDefaultTvaCommandAsync, this);
        }

        /// <summary>
        /// Adds the VAT import command to the commands the base initializes.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            this.InitializeImportDefaultTvaCommand();
        }

        /// <summary>
        /// Picks the VAT rate of the paying client. It is looked up by the invoice client's
        /// Compte_Payeur, falling back to the invoice client itself. An IsCorse rate is used only
        /// for merchandise or IsRep articles. In every other case the article's own rate is
        /// selected.
        /// </summary>
        public async Task ImportDefaultTva()
        {
            // An empty string is passed when the client has no Compte_Payeur.
            Vue_Client_List? clientpayeur = await DataAccessService.Current.ClientDataStore.GetWithComptePayeurAsync(Facture?.Client?.Value?.Compte_Payeur ??"") ?? Facture?.Client?.Value;
            var tvaClientPayeur =  List_Taux_TVA?.FirstOrDefault(x=>x.Identifiant == clientpayeur?.Taux_TVA);
            if (tvaClientPayeur != null)
            {
                if (tvaClientPayeur.IsCorse)
                {
                    // With no article selected both tests are false, so the Corsica rate is
                    // skipped.
                    if (Article_Selected?.IsNotMarchandise == false || Article_Selected?.IsRep == true)
                    {
                        TVA_Selected = tvaClientPayeur;
                        return;
                    }
                }
                else
                {
                    TVA_Selected = tvaClientPayeur;
                    return;
                }
            }
            TVA_Selected = List_Taux_TVA?.FirstOrDefault(x => x.Identifiant == Article_Selected?.Taux_TVA);
        }
        public async Task<long?> LoadValuesOfDetailAsync()
        {
            if (Detail_Commande_Client is not null)
            {
                // Properties left out of the copy. Identifiant keeps this line's own key, and
                // quantity and VAT are set separately below.
                var exceptions = new List<string>()
                {
                    "Identifiant",
                    "Base_Article",
                    "Detail",
                    "Quantite",
                    "Quantite_Colis",
                    "Quantite_Palette",
                    "Taux_TVA"
                };
                ManipulationProperties.SetProperties(this, Detail_Commande_Client, exceptions);
                // Runs after the copy and before Article is set below, so it reads the article
                // selection as it is at that point.
                await ImportDefaultTva();
                Article = Detail_Commande_Client?.Article;
                Quantite = Detail_Commande_Client?.Quantite;
                // Falls back to the order line's unit price when it has no base price.
                Prix_Base = Detail_Commande_Client?.Prix_Base ?? Detail_Commande_Client?.Prix_Unitaire;
                Valide = true;
                return await Task.FromResult(Detail_Commande_Client.Identifiant);
            }
            // Clears only when no article is selected either, so an article chosen without an
            // order keeps its values.
            if (Article_Selected is null)
            {
                UnSetArticleValues(["List_Commande_Client", "List_Detail_Commande_Client", "Commande_Client", "List_Article"]);
            }
            return null;
        }
        public async Task<long?> LoadValuesOfArticleAsync()
        {
            if (Article_Selected is not null)
            {
                var exceptions = new List<string>() { 
                    "Identifiant",
                    "Base_Article",
                    "Detail",
                    "Taux_TVA"
                };
                // Loads the full article record, since the light list item lacks the fields copied
                // next.
                var newViewItem = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Article_Selected?.Identifiant ?? 0);
                ManipulationProperties.SetProperties(this, newViewItem, exceptions);
                await ImportDefaultTva();
                // The article's unit price becomes the base price.
                Prix_Base = Prix_Unitaire;
                Article = Article_Selected?.Identifiant;
                Valide = true;
                return await Task.FromResult(Article_Selected.Identifiant);
            }
            else
            {
                if (Detail_Commande_Client is null)
                {
                    UnSetArticleValues(["List_Commande_Client", "List_Detail_Commande_Client", "Commande_Client", "List_Article"]);
                }
            }
            return null;
        }
        public async Task LoadDetailsCommande_ClientAsync(Vue_Commande_Client_List commande)
        {
            List_Detail_Commande_Client = (await Facture?.optimize_get_detailsCommandeClient(commande?.Identifiant ?? 0))?.ToList();
        }
        /// <summary>
        /// With an order or order line chosen, the list holds at most the order line's article,
        /// which is auto-selected. Otherwise the selection is cleared and every Valide article is
        /// listed. For a saved line, its current article is kept even if no longer Valide.
        /// </summary>
        public async Task LoadArticlesAsync()
        {
            if (Detail_Commande_Client is not null || Commande_Client is not null)
            {
                var listArticles = new List<Vue_Article_List_Light>();
                // With no order line the lookup id is 0, so only an article with Identifiant 0
                // could match.
                var currentArticle = (await Facture?.optimize_forChildrenToOptimize_List_Articles())?.FirstOrDefault(x => x.Identifiant == (Detail_Commande_Client?.Article ?? 0));
                if (currentArticle is not null)
                {
                    listArticles.Add(currentArticle);
                }
                List_Article = listArticles;
                Article_Selected = List_Article?.FirstOrDefault(x => x.Identifiant == (Detail_Commande_Client?.Article ?? 0));
            }
            else
            {
                Article_Selected = null;
                List_Article = (await Facture?.optimize_forChildrenToOptimize_List_Articles())?.Where(x =>
                {
                    if (Identifiant != 0)
                    {
                        return x.Valide == true || x.Identifiant == Article;
                    }
                    return x.Valide == true;
                })?.ToList();
            }

        }
        /// <summary>
        /// Copies the chosen rate's fields onto the line. An unknown or null id sets them all to
        /// null. Taux_TVA is assigned only when it differs.
        /// </summary>
        public override async Task ExecuteWhenAnyForTva(long? x)
        {
            var tvaSelectedAsEntity = List_Taux_TVA?.FirstOrDefault(y => y.Identifiant == x);
            if (Taux_TVA != x)
            {
                Taux_TVA = x;
            }
            TVA_Valeur = tvaSelectedAsEntity?.Valeur;
            TVA_Libelle = tvaSelectedAsEntity?.Libelle;
            TVA_Code = tvaSelectedAsEntity?.Code;
            TVA_Compte_Comptable_Achat = tvaSelectedAsEntity?.Compte_Comptable_Achat;
            TVA_Compte_Comptable_Vente = tvaSelectedAsEntity?.Compte_Comptable_Vente;
            TVA_Neutralise = tvaSelectedAsEntity?.Neutralise;
        }
        public async Task ReCalculTotal()
        {
            // Null quantity counts as 1 and null price as 0. The price is rounded to 3 decimals
            // first. Example: 4 × 2.5678 → 4 × 2.568 = 10.272 → 10.27.
            Total = Math.Round(Math.Round((double)(Quantite ?? 1) * Math.Round((double)(Prix_Unitaire ??0),3), 2),2);
            // VAT is a percentage of the net total. Example: 10.27 at 20 gives 2.054, stored as
            // 2.05.
            Total_TVA = Math.Round((double)(Total ?? 0) * (double)(TVA_Valeur ?? 0) / 100, 2);
            // Neutralised VAT keeps Total_TVA but leaves it out of the gross. Example: 12.32
            // normally, 10.27 when TVA_Neutralise is true.
            Total_TTC = (Total+Total_TVA) + (TVA_Neutralise==true?((-1)*Total_TVA):0);
        }
        /// <summary>
        /// Both REP values start as null and stay null unless the invoice date is on or after the
        /// client's Date_Rep and the client is IsRepable and not IsRepableButNotFacturable. Missing
        /// dates fall back to the same fixed date.
        /// </summary>
        public async Task MAJMontantRepLigne()
        {
            REP_UVC = null;
            REP_TOTAL = null;
            var dateRepDocument = Facture?.Date_Facture.Value ?? new DateTime(2024, 10, 01);
            if (dateRepDocument >= (Facture?.Client.Value?.Date_Rep??new DateTime(2024,10,01)) && Facture?.Client?.Value?.IsRepable==true && Facture?.Client?.Value?.IsRepableButNotFacturable==false)
            {
                // The per-unit amount needs an IsRepFacturable article and a positive VAT total.
                if (Article_Selected is not null && (Article_Selected?.IsRepFacturable == true) && Total_TVA > 0)
                {
                    REP_UVC = 0;
                    REP_TOTAL = 0;
                    //CALCUL UVC
                    var montantRepLigne = 0.00;
                    // An order line tied to a sales contract line uses that contract's displayed
                    // REP amount. Otherwise the article's REP sum at the invoice date is used,
                    // retried one year earlier when it is 0.
                    var contratventeligne = Detail_Commande_Client is not null ? await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Detail_Commande_Client.Detail_Contrat_Vente ?? 0) : null;
                    if (contratventeligne is not null)
                    {
                        montantRepLigne = contratventeligne?.Montant_REP_Affiche ?? 0;
                    }
                    else
                    {
                        montantRepLigne = await DataAccessService.Current.ArticleDataStore.GetSommeREPArticleAsync(Article_Selected?.Identifiant ?? 0, Facture?.Date_Facture?.Value ?? DateTime.Today);
                        if (montantRepLigne == 0)
                        {
                            montantRepLigne = await DataAccessService.Current.ArticleDataStore.GetSommeREPArticleAsync(Article_Selected?.Identifiant ?? 0, (Facture?.Date_Facture?.Value ?? DateTime.Today).AddYears(-1));
                        }
                    }
                    // Example: a REP sum of 0.1254 becomes 0.125 when the net total is positive,
                    // else 0.
                    REP_UVC = Total > 0 ? Math.Round(montantRepLigne,3) : 0;
                }
                // Also runs when the article test failed. REP_UVC is then null and treated as 0,
                // so REP_TOTAL ends at 0 instead of null. Example: 0.125 × 4 = 0.5.
                var calculTotal = Total > 0 ? Math.Round((REP_UVC ?? 0) * (Quantite ?? 0), 3) : 0;
                // Assigned only when the value differs from the current one.
                if (REP_TOTAL != calculTotal)
                    REP_TOTAL = calculTotal;
            }
        }
        #endregion
    }
}
