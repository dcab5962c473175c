/*
 * View model for one line of a supplier order. It reads the parent order view model through
 * ByPassService_WithReturn and uses it for the supplier, the cached contracts and articles, and
 * the shared list of order lines. The constructor blocks while it filters purchase contracts,
 * loads contract details and builds the article list. It then wires reactive chains: a new
 * contract reloads details, articles and the transport line, and a detail or article selection
 * copies values into this line. An article selection also adds article comments.
 * Initialize_3_WhenAnyAsync links quantity, total and pallet changes back to the parent order.
 * LoadCPVAndPromoAsync fills discounts and promotions from the data stores.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Detail_Commande_FournisseurItemViewModel : BaseDetailItemViewModel<Vue_Detail_Commande_Fournisseur_List, Detail_Commande_Fournisseur>
    {
        private long? identifiantOfContratAtStart;

        /// <summary>
        /// When true, LoadArticlesEnfants returns at once, so quantity changes neither create nor
        /// update linked child lines.
        /// </summary>
        public bool DisableLoadArticlesEnfants = false;
        /// <summary>
        /// Chains to the main constructor with a null item, so the supplier comes from the parent
        /// order and only valid contracts are offered.
        /// </summary>
        public Detail_Commande_FournisseurItemViewModel()
            : this(null)
        {
            // Runs after the main constructor has finished, including EndConstructor; any
            // exception from the lookup or assignment is swallowed, so construction still
            // completes.
            try
            {
                ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel).Detail_Commande_Fournisseurs_Selected = null;
            }
            catch (Exception)
            {

            }
            OnlyPromo = true;
        }
        /// <summary>
        /// Builds a new line with no source item, a contract to preselect and the auto-add flag.
        /// </summary>
        public Detail_Commande_FournisseurItemViewModel(long? _identifiantOfContratAtStart,bool _ajoutAuto)
            : this(null, _identifiantOfContratAtStart, _ajoutAuto)
        {

            OnlyPromo = true;

        }
        /// <summary>
        /// Main constructor. The steps run in a fixed order: contracts, then the chosen contract,
        /// its details, the chosen detail, the articles and the chosen article. Each blocking
        /// Task.Run(...).Wait() fills a list before the next selection searches it.
        /// </summary>
        public Detail_Commande_FournisseurItemViewModel(Vue_Detail_Commande_Fournisseur_List item, long? _identifiantOfContratAtStart = null, bool _ajoutAuto = false, long? _identifiantFournisseur = null)
            : base(item)
        {
            identifiantOfContratAtStart = _identifiantOfContratAtStart;
            ajoutAuto = _ajoutAuto;
            OnlyPromo = true;
            {
                var fournisseur = default(Vue_Fournisseur_List);
                var listfournisseursdontjesuisagents = default(IEnumerable<Vue_Fournisseur_List>);
                var revendeurs = new List<Vue_Fournisseur_List>();

                Task.Run(async () =>
                {


                    // A line with no source item takes its supplier from the parent order
                    // currently being edited.
                    if (item == null)
                        fournisseur = ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel)?.Fournisseur?.Value;
                    else
                    {
                        // For an existing line, the parent order record is fetched from the item's
                        // Commande_Fournisseur. The supplier is _identifiantFournisseur when
                        // given, otherwise that order's supplier. Resellers are then loaded for
                        // the same id, or for 0 when neither id is known.
                        var itemDcf = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(item?.Commande_Fournisseur);
                        fournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(_identifiantFournisseur != null ? _identifiantFournisseur : itemDcf?.Fournisseur);
                        listfournisseursdontjesuisagents = await DataAccessService.Current.FournisseurDataStore.GetRevendeursAsync(_identifiantFournisseur != null ? _identifiantFournisseur.Value : itemDcf?.Fournisseur ?? 0);
                        revendeurs = listfournisseursdontjesuisagents.ToList();
                        itemDcf = default;
                    }
                    // Now holds all merchandise suppliers, so the filter below accepts contracts
                    // of the line's supplier, of any merchandise supplier, or of any reseller.
                    listfournisseursdontjesuisagents = await DataAccessService.Current.FournisseurDataStore.GetFournisseursMarchandiseAsync();

                    // The second Where applies only to contracts that passed the supplier filter.
                    // New lines keep only valid contracts. Existing lines keep every valid
                    // contract, plus an invalid one only if it is the line's own. Example: an item
                    // on contract 12 keeps invalid contract 12 but drops invalid contract 13.
                    List_Contrat_Achat = ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel).forChildrenToOptimize_List_Contrat_Achat
                    .Where(x => x.Fournisseur == fournisseur?.Identifiant || listfournisseursdontjesuisagents.Any(fo => fo.Identifiant == x.Fournisseur) || revendeurs.Any(r => r.Identifiant == x.Fournisseur))
                    .Where(x => (item != null) ? ((!x.MappedInformation_Valide) ? x.Identifiant == item?.Contrat_Achat : true) : x.MappedInformation_Valide).ToList();

                }).Wait();
            }
            // Null when the wanted contract was filtered out above.
            Contrat_Achat = List_Contrat_Achat.FirstOrDefault(x => x.Identifiant == (this.identifiantOfContratAtStart ?? item?.Contrat_Achat));



            // Skip(1) drops the value emitted at subscription time, so the constructor's own
            // selection does not rerun the loads. Details load first so that articles and the
            // transport check work on the new contract.
            this.WhenAnyValue(x => x.Contrat_Achat).Skip(1).Subscribe(async x =>
            {
                await LoadDetailsContrat_AchatAsync(x);
                await LoadArticlesAsync();
                await LoadTransportAsync();
            });

            Task.Run(async () =>
            {
                await LoadDetailsContrat_AchatAsync(Contrat_Achat);

            }).Wait();
            Detail_Contrat = List_Detail_Contrat_Achat.FirstOrDefault(x => x.Identifiant == item?.Detail_Contrat_Achat);
            // A different contract detail rebuilds the article list: only the detail's article, or
            // the open list when no detail is chosen.
            this.WhenAnyValue(x => x.Detail_Contrat).Skip(1).Subscribe(async x => await LoadArticlesAsync());
                      

            Task.Run(async () =>
            {
                await LoadArticlesAsync();

            }).Wait();

            // Null when the item's article is not in the list built above.
            Article_Selected = List_Article?.FirstOrDefault(x => x?.Identifiant == item?.Article);

            // A contract detail takes priority over an article. When both are null, article values
            // are cleared, but the listed selection properties are kept. For auto-added lines
            // nothing is skipped, so the initial values load at once.
            this.WhenAnyValue(x => x.Detail_Contrat, x => x.Article_Selected).Skip(ajoutAuto ? 0:1).Subscribe(async x =>
            {
                if (x.Item1 != null)
                    await LoadValuesOfDetailAsync();
                else if (x.Item2 != null)
                    await LoadValuesOfArticleAsync();
                else UnSetArticleValues(new List<string>() { "List_Detail_Contrat_Achat", "Detail_Contrat", "List_Contrat_Achat", "Contrat_Achat", "Detail_Contrat_Achat", "List_Article" });
            });

            // True only for a selected merchandise article; a null article gives true through ??
            // and is then negated to false.
            this.WhenAnyValue(x => x.Article_Selected).Select(x => !(x?.IsNotMarchandise ?? true)).ToPropertyEx(this, x => x.CPVPromoVisibility);


            // An article comment with no client restriction is always appended. A restricted
            // comment is appended only when this line's Commande_Client resolves to one of its
            // clients. Libelle_Complementaire is not reset here, so each text, followed by a
            // space, is added to what it already holds.
            this.WhenAnyValue(x => x.Article_Selected).Skip(ajoutAuto ? 0 : 1).Subscribe(async x =>
            {
                if (x != null)
                {
                    var commentaires = await DataAccessService.Current.Commentaire_Article_Commande_FournisseurDataStore.GetItemsWithArticleAsync(x.Identifiant);
                    if (commentaires != null && commentaires.Any())
                    {
                        foreach (var commentaire in commentaires)
                        {
                            var clients = await DataAccessService.Current.Commentaire_Article_Commande_Fournisseur_ClientDataStore.GetItemsLeftAsync(commentaire.Identifiant);
                            if (!clients.Any())
                                Libelle_Complementaire = Libelle_Complementaire + commentaire.Commentaire + " ";
                            else
                            {
                                var cde_cli = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(Commande_Client);
                                if (cde_cli != null && clients.Any(cc => cc.Client == cde_cli.Client))
                                    Libelle_Complementaire = Libelle_Complementaire + commentaire.Commentaire + " ";
                            }
                        }
                    }
                }
            });

            // Called last, once every subscription is in place.
            EndConstructor();
        }
        /// <summary>
        /// True for lines created automatically, such as the transport and child lines built in
        /// this class. It removes the Skip on the value chains so their first emission is
        /// processed.
        /// </summary>
        [Reactive, Hide(true)]
        public bool ajoutAuto { get; set; }

        /// <summary>
        /// Quantity as loaded. It is added back to the contract's remaining quantity in the
        /// over-quantity check, so the line's saved quantity is not counted against itself.
        /// </summary>
        [Reactive, Hide(true)]
        public double? Qte_initiale { get; set; }
        /// <summary>
        /// Id of the chosen contract detail. LoadValuesOfDetailAsync sets it, and
        /// LoadDetailsContrat_AchatAsync clears it when there is no contract.
        /// </summary>
        [Reactive, Hide(true)]
        public long? Detail_Contrat_Achat { get; set; }

        [Reactive, Hide(true)]
        public long Detail { get; set; }
        [Reactive, Hide(true)]
        public long? Commande_Client { get; set; }
        [Reactive, Hide(true)]
        public long? Detail_Commande_Client { get; set; }

        [Reactive]
        public Vue_Article_List_Light Article_Selected { get; set; }

        [Reactive]
        public List<Vue_Article_List_Light> List_Article { get; set; }

        [Reactive]
        public bool OnlyPromo { get; set; }

        [Reactive]
        public bool Skip_Promo { get; set; }


        /// <summary>
        /// Filled by LoadDetailsContrat_AchatAsync with the open details of Contrat_Achat.
        /// </summary>
        [Reactive]
        public List<Vue_Detail_Contrat_Achat_List> List_Detail_Contrat_Achat { get; set; }
        [Reactive]
        public Vue_Detail_Contrat_Achat_List Detail_Contrat { get; set; }

        [Reactive]
        public List<Vue_Contrat_Achat_List> List_Contrat_Achat { get; set; }
        [Reactive]
        public Vue_Contrat_Achat_List Contrat_Achat { get; set; }

        /// <summary>
        /// Produced by the ToPropertyEx chain in the constructor.
        /// </summary>
        [ObservableAsProperty]
        public bool CPVPromoVisibility { get; }

        [Reactive]
        public string MappedInformation_Commande_Fournisseur { get; set; }


        [Reactive]
        public string MappedInformation_Detail_Contrat_Achat { get; set; }


        /// <summary>
        /// This override and the next two only delegate to the base class.
        /// </summary>
        public async override Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        public async override Task Initialize_1_FKAsync(Vue_Detail_Commande_Fournisseur_List item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        public async override Task Initialize_2_NNAsync(Vue_Detail_Commande_Fournisseur_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public async override Task Initialize_3_WhenAnyAsync(Vue_Detail_Commande_Fournisseur_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
            // Each change of Total after the first notifies the parent order through the async
            // bypass service.
            this.WhenAnyValue(x => x.Total).Skip(1).Subscribe(async x =>
            {
                await ByPassService_Async_WithoutReturn.Current.GetAsync(ByPassService_Async_WithoutReturn_Keys.ThisAddressViewModel);
            });
            // A null quantity is treated as 0 before the check.
            this.WhenAnyValue(x => x.Quantite).Skip(1).Select(x => x ?? 0).Subscribe(async x =>
            {
                // The check runs only when the contract detail has a positive quantity. Example:
                // Qte_Restante 40 and Qte_initiale 10 allow 50, so entering 55 shows the message.
                // It only informs; the quantity is kept.
                if (Detail_Contrat?.Quantite > 0)
                {
                    var x2 = Detail_Contrat.Qte_Restante + (Qte_initiale ?? 0);

                    if (x > x2)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation("La quantité saisie pour l'article " + Detail_Contrat.Code_Article + " est superieur à la quantité restante (" + x2 + ") sur le contrat " + Detail_Contrat.MappedInformation_Contrat_Achat, true);
                    }
                }

                // Child lines are updated whether or not the warning was shown.
                await LoadArticlesEnfants();


            });
            // A pallet quantity change asks the parent to recalculate its pallet totals; any
            // exception is ignored.
            this.WhenAnyValue(x => x.Quantite_Palette).Skip(1).Subscribe(x => { try { ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel)?.RecalculatePalettesSol(); } catch (Exception) { } });
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Detail_Commande_Fournisseur_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // Records the quantity as it was after the base loading, for the remaining-quantity
            // check.
            Qte_initiale = Quantite;


        }
        /// <summary>
        /// Works only when Skip_Promo is false, the article is merchandise and Prix_Base is
        /// positive after CalculTotal. With isendsave false, every value is reloaded. With
        /// isendsave true, only values still equal to 0 are filled, so amounts already set survive
        /// the final save.
        /// </summary>
        public override async Task LoadCPVAndPromoAsync(bool isendsave = false)
        {
            if (!Skip_Promo)
            {
                // Supplier and delivery date come from the parent order; when they are missing, 0
                // and today's date are used in the lookups.
                var commande = ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel);
                if (Article_Selected?.IsNotMarchandise == false)
                {
                    CalculTotal();

                    // we verify if the price is > 0 otherwise we don"t calculate the CVP 
                    if (Prix_Base > 0)
                    {

                        // A null result becomes an empty list. Only the first cascade is read, so
                        // with no cascade the three discounts are set to null.
                        var Promo_Fournisseur_Cascades = await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.GetPromo_Fournisseur_CascadeWithArticleFournisseurDate(Article.GetValueOrDefault(), commande?.Fournisseur?.Value?.Identifiant ?? 0, commande?.Date_Livraison?.Value ?? DateTime.Today) ?? new List<Vue_Promo_Fournisseur_Cascade_List>();
                        if (Remise_Lissage == 0 || !isendsave)
                            Remise_Lissage = Promo_Fournisseur_Cascades?.FirstOrDefault()?.RFL_Valeur;
                        if (Remise_Volume_Logistique == 0 || !isendsave)
                            Remise_Volume_Logistique = Promo_Fournisseur_Cascades?.FirstOrDefault()?.RPP_Valeur;
                        if (Remise_CPV == 0 || !isendsave)
                        Remise_CPV = Promo_Fournisseur_Cascades?.FirstOrDefault()?.CPV_Valeur;


                        // Keeps the non-supplementary promotion with the largest per-unit amount.
                        // A percentage gives price × value / 100; a fixed value counts only when
                        // the price is not 0. Example: price 20 with 10% gives 2 and a fixed 3
                        // gives 3, so Promo = 3 and Promo_Pourcentage = false. Promo stores the
                        // raw value, not the computed amount.
                        if ((Promo == 0) || isendsave == false)
                        {
                            var ListPromo = (await DataAccessService.Current.PromoDataStore.GetPromoWithArticleFournisseurDate(Article.GetValueOrDefault(), commande?.Fournisseur?.Value?.Identifiant ?? 0, commande?.Date_Livraison.Value ?? DateTime.Today))?.Where(x => !x.Supplementaire)?.ToList();
                            if (ListPromo != null)
                            {
                                double SavePromo = 0;
                                double LastPromo = 0;
                                foreach (var item in ListPromo)
                                {
                                    if (item.Pourcentage)
                                        LastPromo = Prix_Unitaire.GetValueOrDefault() * ((item.Valeur.GetValueOrDefault()) / 100);
                                    else
                                        LastPromo = (Prix_Unitaire.GetValueOrDefault() != 0 ? (item.Valeur.GetValueOrDefault()) : 0);
                                    if (SavePromo == 0 || SavePromo < LastPromo)
                                    {
                                        SavePromo = LastPromo;
                                        Promo = item.Valeur;
                                        Promo_Pourcentage = item.Pourcentage;
                                    }

                                }

                            }
                        }

                        // All supplementary promotions are summed into one amount, with
                        // percentages converted against the unit price. Example: price 20 with 5%
                        // and a fixed 1 gives 1 + 1 = 2. Because the result is an amount, the
                        // percentage flag is set to false.
                        if (Promo_Supplementaire == 0 || isendsave == false)
                        {
                            var ListPromo_Supplementaire = (await DataAccessService.Current.PromoDataStore.GetPromoWithArticleClientDate(Article.GetValueOrDefault(), commande?.Fournisseur?.Value?.Identifiant ?? 0, commande?.Date_Livraison.Value ?? DateTime.Today))?.Where(x => x.Supplementaire)?.ToList();
                            if (ListPromo_Supplementaire != null)
                            {
                                double LastPromo_Supplementaire = 0;

                                foreach (var item in ListPromo_Supplementaire)
                                {
                                    if (item.Pourcentage)
                                        LastPromo_Supplementaire = LastPromo_Supplementaire + (Prix_Unitaire.GetValueOrDefault() * ((item.Valeur.GetValueOrDefault()) / 100));
                                    else
                                        LastPromo_Supplementaire = LastPromo_Supplementaire + item.Valeur.GetValueOrDefault();
                                }

                                Promo_Supplementaire = LastPromo_Supplementaire;
                                Promo_Supplementaire_Pourcentage = false;
                            }
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Same calculation with the order passed in instead of looked up, and it always behaves
        /// like the end-save case: only values equal to 0 are filled.
        /// </summary>
        public async Task LoadCPVAndPromoAsync(Commande_FournisseurEditItemViewModel commande)
        {
            if (!Skip_Promo)
            {
                
                if (Article_Selected?.IsNotMarchandise == false)
                {
                    CalculTotal();

                    // we verify if the price is > 0 otherwise we don"t calculate the CVP 
                    if (Prix_Base > 0)
                    {

                        var Promo_Fournisseur_Cascades = await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.GetPromo_Fournisseur_CascadeWithArticleFournisseurDate(Article.GetValueOrDefault(), commande?.Fournisseur?.Value?.Identifiant ?? 0, commande?.Date_Livraison?.Value ?? DateTime.Today) ?? new List<Vue_Promo_Fournisseur_Cascade_List>();
                        if (Remise_Lissage == 0 )
                            Remise_Lissage = Promo_Fournisseur_Cascades?.FirstOrDefault()?.RFL_Valeur;
                        if (Remise_Volume_Logistique == 0 )
                            Remise_Volume_Logistique = Promo_Fournisseur_Cascades?.FirstOrDefault()?.RPP_Valeur;
                        if (Remise_CPV == 0)
                            Remise_CPV = Promo_Fournisseur_Cascades?.FirstOrDefault()?.CPV_Valeur;


                        if (Promo == 0)
                        {
                            var ListPromo = (await DataAccessService.Current.PromoDataStore.GetPromoWithArticleFournisseurDate(Article.GetValueOrDefault(), commande?.Fournisseur?.Value?.Identifiant ?? 0, commande?.Date_Livraison.Value ?? DateTime.Today))?.Where(x => !x.Supplementaire)?.ToList();
                            if (ListPromo != null)
                            {
                                double SavePromo = 0;
                                double LastPromo = 0;
                                foreach (var item in ListPromo)
                                {
                                    if (item.Pourcentage)
                                        LastPromo = Prix_Unitaire.GetValueOrDefault() * ((item.Valeur.GetValueOrDefault()) / 100);
                                    else
                                        LastPromo = (Prix_Unitaire.GetValueOrDefault() != 0 ? (item.Valeur.GetValueOrDefault()) : 0);
                                    if (SavePromo == 0 || SavePromo < LastPromo)
                                    {
                                        SavePromo = LastPromo;
                                        Promo = item.Valeur;
                                        Promo_Pourcentage = item.Pourcentage;
                                    }

                                }

                            }
                        }

                        if (Promo_Supplementaire == 0)
                        {
                            var ListPromo_Supplementaire = (await DataAccessService.Current.PromoDataStore.GetPromoWithArticleClientDate(Article.GetValueOrDefault(), commande?.Fournisseur?.Value?.Identifiant ?? 0, commande?.Date_Livraison.Value ?? DateTime.Today))?.Where(x => x.Supplementaire)?.ToList();
                            if (ListPromo_Supplementaire != null)
                            {
                                double LastPromo_Supplementaire = 0;

                                foreach (var item in ListPromo_Supplementaire)
                                {
                                    if (item.Pourcentage)
                                        LastPromo_Supplementaire = LastPromo_Supplementaire + (Prix_Unitaire.GetValueOrDefault() * ((item.Valeur.GetValueOrDefault()) / 100));
                                    else
                                        LastPromo_Supplementaire = LastPromo_Supplementaire + item.Valeur.GetValueOrDefault();
                                }

                                Promo_Supplementaire = LastPromo_Supplementaire;
                                Promo_Supplementaire_Pourcentage = false;
                            }
                        }

                    }
                }
            }

        }
        /// <summary>
        /// Keeps non-archived details that either have no quantity limit (Quantite null or 0) or
        /// have remaining quantity of 0 or more. When the line has an AssociatedItem, its own
        /// detail is kept even if archived or overdrawn. A null contract gives an empty list and
        /// clears both detail selections.
        /// </summary>
        public async Task LoadDetailsContrat_AchatAsync(Vue_Contrat_Achat_List contrat)
        {

            List_Detail_Contrat_Achat = contrat != null ? (await DataAccessService.Current.Contrat_AchatDataStore.GetDetails_Contrat_AchatAsync(contrat)).Where(x => (AssociatedItem != null) ? (((x.Quantite ?? 0) == 0 || x.Qte_Restante >= 0) && !x.Archive) || x.Identifiant == AssociatedItem?.Detail_Contrat_Achat : ((x.Quantite ?? 0) == 0 || x.Qte_Restante >= 0) && !x.Archive).ToList() : new List<Vue_Detail_Contrat_Achat_List>();
            if (contrat == null)
            {
                Detail_Contrat_Achat = null;
                Detail_Contrat = null;
            }

        }
        /// <summary>
        /// Copies the detail's matching properties onto this line, except the listed ones, so the
        /// line keeps its identity, quantities and total. It then sets the article, the detail id
        /// and Valide, and returns the detail id. Prix_Base falls back to Prix_Unitaire when the
        /// detail has no base price.
        /// </summary>
        public async Task<long?> LoadValuesOfDetailAsync()
        {
            if (Detail_Contrat != null)
            {

                var List_ExceptionValue = new List<string>() { "Identifiant", "Base_Article", "Quantite", "Quantite_Colis", "Quantite_Palette", "Detail", "Contrat_Achat", "List_Contrat_Achat", "Detail_Contrat_Vente", "Contrat_Vente", "Total" };
                this.SetProperties(Detail_Contrat, List_ExceptionValue);
                Article = Detail_Contrat?.Article;
                Detail_Contrat_Achat = Detail_Contrat?.Identifiant;


                Valide = true;
                Prix_Base = (Detail_Contrat?.Prix_Base ?? Detail_Contrat?.Prix_Unitaire);

                return await Task.FromResult(Detail_Contrat.Identifiant);
            }
            else
            {
                // Without a detail, values are cleared only when no article is selected either, so
                // an article-based line keeps its values.
                if (Article_Selected == null)
                {
                    UnSetArticleValues(new List<string>() { "List_Detail_Contrat_Achat", "Detail_Contrat", "List_Contrat_Achat", "Contrat_Achat", "Detail_Contrat_Achat", "List_Article" });
                }
            }
            return null;

        }
        /// <summary>
        /// Loads the full article record and copies its matching properties, except the listed
        /// ones, then returns the article id. Prix_Base takes the Prix_Unitaire that was just
        /// copied.
        /// </summary>
        public async Task<long?> LoadValuesOfArticleAsync()
        {
            if (Article_Selected != null)
            {

                var List_ExceptionValue = new List<string>() { "Identifiant", "Base_Article", "Quantite", "Quantite_Colis", "Quantite_Palette", "Detail", "Contrat_Achat", "List_Contrat_Achat", "Detail_Contrat_Vente", "Contrat_Vente" };
                this.SetProperties(await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Article_Selected.Identifiant, force: false), List_ExceptionValue);
                Article = Article_Selected?.Identifiant;



                Valide = true;
                Prix_Base = Prix_Unitaire;

                // A transport article is forced to quantity 1, which also fires the quantity
                // subscription.
                if (Article_Selected?.Is_Transport ?? false)
                    Quantite = 1;
                return await Task.FromResult(Article_Selected?.Identifiant);
            }
            else
            {
                if (Detail_Contrat == null)
                {
                    UnSetArticleValues(new List<string>() { "List_Detail_Contrat_Achat", "Detail_Contrat", "List_Contrat_Achat", "Contrat_Achat", "Detail_Contrat_Achat", "List_Article" });
                }
            }
            return null;

        }

        /// <summary>
        /// Runs only when the contract has a transport flat rate and no parent line has that
        /// article code. It builds an auto-added line for the first article from
        /// GetItemsTransportAsync and waits for it to finish loading. It sets its values and
        /// quantity 1, adds it to the parent's lines and recalculates the order total.
        /// </summary>
        public async Task LoadTransportAsync()
        {
            if (Contrat_Achat?.Forfait_Transport??false)
            {
                var parentViewModel = ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel);

                if (!parentViewModel.Detail_Commande_Fournisseurs.Any(x => x.Code_Article == "990000"))
                {
                    var tmp = new Vue_Detail_Commande_Fournisseur_List() {  Article = (await DataAccessService.Current.ArticleDataStore.GetItemsTransportAsync())?.FirstOrDefault()?.Identifiant };
            var dcf = new Detail_Commande_FournisseurItemViewModel(tmp, parentViewModel?.Identifiant?.Value, true, parentViewModel?.Fournisseur?.Value?.Identifiant);

                    await dcf.WaitUntilEndOfLoadingAsync(false);
                    await dcf.LoadValuesOfArticleAsync();
                    dcf.Quantite = 1;


                    try
                    {
                        // An exception from adding the line is swallowed; the total is
                        // recalculated in either case.
                        parentViewModel.Detail_Commande_Fournisseurs.TryToAdd(dcf);
                    }
                    catch (Exception)
                    {

                    }
                    await parentViewModel.RecalculateTotal();

                }

            }
        }
        /// <summary>
        /// With a contract detail, the list holds only the detail's article (empty if not found),
        /// and that article is selected. Without one, the selection is cleared. The list is then
        /// the parent's cached articles when there is no contract, and empty when a contract is
        /// chosen but no detail.
        /// </summary>
        public async Task LoadArticlesAsync()
        {

            if (Detail_Contrat != null)
            {
                var listArticles = new List<Vue_Article_List_Light>();
                var article = await DataAccessService.Current.ArticleDataStore.GetLightItemAsync(Detail_Contrat?.Article ?? 0);
                if (article != null)
                    listArticles.Add(article);
                List_Article = listArticles;
                Article_Selected = List_Article?.FirstOrDefault(x => x.Identifiant == Detail_Contrat.Article);

            }
            else
            {
                Article_Selected = null;

                var commande = ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel);


                // Non-merchandise articles always pass, while merchandise passes only for a sample
                // depot (IsEchantillons). A saved line (Identifiant not 0) then keeps articles not
                // marked Valide plus its own article. A new line keeps articles not marked Valide,
                // or every article for a sample depot.
                List_Article = Contrat_Achat == null ? (await ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel).optimize_forChildrenToOptimize_List_Articles()).Where(x => !x.IsNotMarchandise ? commande?.Depot?.Value?.IsEchantillons ?? false : true).Where(x => Identifiant != 0 ? !(x.Valide ?? false) || x.Identifiant == Article : !(x.Valide ?? false) || (commande?.Depot?.Value?.IsEchantillons ?? false)).ToList() : new List<Vue_Article_List_Light>();



            }


        }

        /// <summary>
        /// Runs only with a detail, an article and the flag off. The parent's DisableCalculTotal
        /// stays true during the loop and is reset in finally. Each associated article gets
        /// Quantite / PCB_UVC_Palette (1 when null) rounded, times the association quantity.
        /// Example: 250 / 100 = 2.5 rounds to 2 (Math.Round rounds to even), × 3 = 6.
        /// </summary>
        public async Task LoadArticlesEnfants()
        {
            if (Detail_Contrat != null && Article != null && !DisableLoadArticlesEnfants)
            {
                var commande = ByPassService_WithReturn.Current.Get<Commande_FournisseurEditItemViewModel>(ByPassService_WithReturn_Keys.ThisAddressViewModel);
                commande.DisableCalculTotal = true;
                try
                {
                    if (commande != null)
                    {
                        var listArticleArticle = (await DataAccessService.Current.Article_ArticleDataStore.GetItemsOfArticle_MarchandiseAsync(this.Article))?.ToList() ?? new List<Vue_Article_Article_List>();

                        foreach (var item in listArticleArticle)
                        {
                            // An existing child is found first by the in-memory parent reference,
                            // then by the saved Detail_Parent id, so it is updated instead of
                            // added twice.
                            if (commande.Detail_Commande_Fournisseurs.Any(x => x.Detail_Parent_Object == this && x.Article == item.Article_Associe))
                            {
                                commande.Detail_Commande_Fournisseurs.FirstOrDefault(x => x.Detail_Parent_Object == this && x.Article == item.Article_Associe).Quantite = Math.Round(Quantite.GetValueOrDefault() / PCB_UVC_Palette.GetValueOrDefault(1), 0) * item.Quantite;
                            }
                            else if (commande.Detail_Commande_Fournisseurs.Any(x => x.Detail_Parent == Identifiant && x.Article == item.Article_Associe))
                            {
                                commande.Detail_Commande_Fournisseurs.FirstOrDefault(x => x.Detail_Parent == Identifiant && x.Article == item.Article_Associe).Quantite = Math.Round(Quantite.GetValueOrDefault() / PCB_UVC_Palette.GetValueOrDefault(1), 0) * item.Quantite;
                            }
                            else
                            {
                                // No child exists yet, so a new auto-added line is built, linked
                                // to this line and loaded. Its quantity, unit price and base price
                                // come from the association.
                                var dcf = new Detail_Commande_FournisseurItemViewModel(new Vue_Detail_Commande_Fournisseur_List() { Article = item.Article_Associe }, commande?.Identifiant?.Value, true, commande?.Fournisseur?.Value?.Identifiant);
                                await dcf.WaitUntilEndOfLoadingAsync(false);
                                dcf.Detail_Parent_Object = this;
                                await dcf.LoadValuesOfArticleAsync();
                                dcf.Quantite = Math.Round(Quantite.GetValueOrDefault() / PCB_UVC_Palette.GetValueOrDefault(1), 0) * item.Quantite;
                                dcf.Prix_Unitaire = item.Prix;
                                dcf.Prix_Base = item.Prix;
                                dcf.CalculTotal();
                                try
                                {

                                    commande.Detail_Commande_Fournisseurs.TryToAdd(dcf);
                                }
                                catch (Exception)
                                {

                                }

                            }


                        }
                        // The order total is recalculated once, after all children are updated.
                        await commande.RecalculateTotal();

                    }

                }


                catch (Exception e)
                {
                    // Any failure while loading or updating child lines is logged, and the
                    // parent's flag is still reset.
                    Log.ForObject(this).Error(e).Send();
                }

                finally
                {
                    commande.DisableCalculTotal = false;
                }
            }

        }


    }
}
