/*
 * Wires the reactive behaviour and helper actions of a sales-contract detail line. Initialization
 * step 3 subscribes to property changes so that edits to prices, costs, margins and pallet
 * quantities call SomethingHasChanged, lookups refresh display labels, and archive or parent/child
 * flags pick a background colour. Step 4 then fills values that depend on the loaded item, such as
 * the tariff flag, the version date and the default pricing coefficient, and recalculates totals
 * in order. Article selection flows through ReloadArticleAsync and LoadValuesOfArticle. Other
 * methods copy the line with its child collections, choose the payment mode from countries and
 * show history reports.
 */
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using ReactiveUI;
using System;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Contrat_VenteItemViewModel : BaseDetailItemViewModel<Vue_Detail_Contrat_Vente_List, Detail_Contrat_Vente>
    {
        public override async Task Initialize_3_WhenAnyAsync(Vue_Detail_Contrat_Vente_List item)
        {
            // The base subscriptions are registered first, so its reactions are in place before
            // these ones.
            await base.Initialize_3_WhenAnyAsync(item);

            // WhenAnyValue emits the current value as soon as it is subscribed, and Skip(1) drops
            // that first emission so loading an existing line does not overwrite its stored
            // purchase-contract references; only later selections copy them.
            this.WhenAnyValue(x => x.Detail_Contrat_Achat_Selected)
                .Skip(1)
                .Subscribe(x =>
                {
                    // Clearing the selection sets both references to null instead of keeping stale
                    // ones.
                    this.Detail_Contrat_Achat = x?.Identifiant;
                    this.Contrat_Achat = x?.Contrat_Achat;
                });

            // A null supplier is looked up as 0, and the label becomes null when the lookup finds
            // nothing.
            this.WhenAnyValue(x => x.Fournisseur)
                .Skip(1)
                .Subscribe(async x => this.MappedInformation_Fournisseur = (await contratAssocie.optimize_get_fournisseur(x ?? 0))?.Raison_Sociale);

            this.WhenAnyValue(x => x.Unite_Vente)
                .Skip(1)
                .Subscribe(async x => this.MappedInformation_Unite_Vente = (await contratAssocie.optimize_get_unitevente(x ?? 0))?.Libelle);

            // All these inputs feed the price computation, so any change to one of them marks the
            // line as changed; the other groups below do the same for the cost, margin, total and
            // rounding fields.
            this.WhenAnyValue(x => x.Prix_Achat, x => x.Regroupement_Appro, x => x.Dep_Depot, x => x.Dep_Client, x => x.PCB_UVC_Palette, x => x.UVC_Palette_Camion, x => x.UVC_Palette_Camion_Appro)
                .Skip(1)
                .Subscribe(async x =>
                {
                    SomethingHasChanged();
                });

            this.WhenAnyValue(x => x.Cout_Transport, x => x.Port_Fournisseur_Depot, x => x.Total_I)
                .Skip(1)
                .Subscribe(async x =>
                {
                    SomethingHasChanged();
                });
            this.WhenAnyValue(x => x.Marge)
                .Skip(1)
                .Subscribe(async x =>
                {
                    SomethingHasChanged();
                });
            this.WhenAnyValue(x => x.Total_III)
                .Skip(1)
                .Subscribe(async x =>
                {
                    SomethingHasChanged();
                });

            this.WhenAnyValue(x => x.Overload3Centimes)
                .Skip(1)
                .Subscribe(async x =>
                {
                    SomethingHasChanged();
                });

            this.WhenAnyValue(x => x.Articles_Selected)
                .Skip(1)
                .Subscribe(async x =>
                {
                    await ReloadArticleAsync(x);
                });

            // UVC_Palette_Camion_Appro is also watched in the group above, so one change triggers
            // SomethingHasChanged from both subscriptions; clearing Cout_Transport also raises the
            // transport group if the cost was not already null.
            this.WhenAnyValue(x => x.UVC_Palette_Camion_Appro)
                .Skip(1)
                .Subscribe(async x =>
                {
                    Cout_Transport = null;
                    SomethingHasChanged();
                });

            // No Skip here, so the colour is set once straight away from the loaded flags. The
            // checks are ordered by priority: an archived child line is Tomato, a child that is
            // also a parent is SkyBlue, and only a line with none of the three flags is White.
            this.WhenAnyValue(x => x.Archive, x => x.IsArticleEnfant, x => x.IsArticleParent)
                .Subscribe(async x =>
                {
                    if (x.Item1) { this.Background_Color = Brushes.Tomato.ToString(); return; }
                    if (x.Item2) { this.Background_Color = Brushes.SkyBlue.ToString(); return; }
                    if (x.Item3) { this.Background_Color = Brushes.RoyalBlue.ToString(); return; }
                    this.Background_Color = Brushes.White.ToString();
                });


            // Also runs at once without Skip, so IsArticleEnfant follows DetailParentReferent from
            // the start and in turn feeds the colour subscription above.
            this.WhenAnyValue(x => x.DetailParentReferent)
                .Subscribe(async x =>
                {
                    this.IsArticleEnfant = x != null;
                });

            this.WhenAnyValue(x => x.PCB_UVC_Demi_Palette)
                .Skip(1)
                .Subscribe(async x => SomethingHasChanged());
        }

        /// <summary>
        /// Filled in step 4 from the client's TarifAvailable, and stays false when the contract,
        /// client or its value is missing.
        /// </summary>
        public partial bool istarifrhd { get; set => field = value; } = false;
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Detail_Contrat_Vente_List item)
        {                   
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            istarifrhd = contratAssocie?.Client?.Value?.TarifAvailable ?? false;

            // A new line (Identifiant 0) that already has an article reloads that article's
            // purchase contracts, prices and defaults.
            if (Article != null && Identifiant == 0)
            {
                await ReloadArticleAsync(Articles_Selected);
            }

            if (!fromtarifgenerator)
            {
                // The default pricing coefficient is added only to new lines and never when the
                // line is built by the tariff generator.
                if ((item?.Identifiant ?? 0) == 0)
                {
                    await ImportCoeffHabillage();
                }
            }

            // Lines without a version date get today's date.
            if (Date_Version == null)
            {
                Date_Version = Date_Version ?? DateTime.Today;
            }
            // Order matters: Total_III and the summary rely on the totals computed before them.
            await Recalculate_Total_I();
            await Recalculate_Total_III();
            await Recalcul_Totaux_Resume();

            // True when at least one tranche is a half pallet; a null tranche list gives false.
            IsDemiPalette = ListContrat_Vente_Contenu_Tranche?.Any(tr => tr.Demi_Palette) ?? false;
        }

        /// <summary>
        /// Resolves the coefficient in this order: the argument, then the client's default, then
        /// its group's default, then 0. Example: no argument, client default null, group default
        /// 1.2 gives a cost line with value 1.2.
        /// </summary>
        public async Task ImportCoeffHabillage(double? coeff = null)
        {

            if (coeff == null)
            {
                Vue_Client_List_Light client = contratAssocie?.Client.Value;
                coeff = client?.Coefficient_habillage_prix_defaut;
                if (coeff == null)
                {
                    Vue_Client_List actualGroupe = await contratAssocie?.optimize_get_actualgroupe();
                    coeff = actualGroupe?.Coefficient_habillage_prix_defaut;
                }
            }

            coeff = coeff ?? 0;

            //S'il s'agit d'un Contrat de Vente et que le Coefficient de Review est différent de 0     
            if (coeff != 0 && !ListContrat_Vente_Contenu_Cout_Supp.Any(cs => cs.Type_Cout_Supplementaire_Selected?.Defaut_Tarif ?? false))
            {
                Cout_SupplementaireItemViewModel newObj = new Cout_SupplementaireItemViewModel(this);
                // The cost type is the first one flagged Defaut_Tarif, or null when no type has
                // that flag.
                newObj.Type_Cout_Supplementaire_Selected = newObj.ListType_Cout_Supplementaire.FirstOrDefault(tcs => tcs.Defaut_Tarif);
                newObj.Valeur = coeff;
                ListContrat_Vente_Contenu_Cout_Supp.Add(newObj);
            }
        }

        /// <summary>
        /// Chooses Reglement from the client and depot country codes and then reloads the price.
        /// When no branch matches, Reglement keeps its value: a client and depot both in the same
        /// foreign country, or both countries missing, change nothing, while a client in one
        /// foreign country served from a depot in another foreign country gets 4.
        /// </summary>
        public override async Task ExecuteWhenAnyForTva(long? x)
        {
            string client_Actuel_Country = contratAssocie?.Client?.Value?.Entreprise_Pays?.Code_Pays;
            string client_Depot_Country = contratAssocie?.Depot?.Value?.Entreprise_Pays?.Code_Pays;

            //Pour la France le problème ne se pose pas, le paiement par défaut est celui du produit
            if (client_Actuel_Country == "FR")
            {
                Reglement = Articles_Selected?.Reglement;
            }
            else if (client_Depot_Country == "FR" && client_Actuel_Country != "FR")
            {
                //Pour le dépôt en France mais au client hors France, on applique un paiement de type Normal et non AP
                if (Articles_Selected?.Reglement == 2)
                {
                    Reglement = 1;
                }
                else
                {
                    Reglement = Articles_Selected?.Reglement;
                }
            }
            else if (client_Depot_Country != "FR" && client_Actuel_Country != "FR" && client_Actuel_Country != client_Depot_Country)
            {
                //On force sur AP Intracommunautaire
                Reglement = 4;
            }

            // The price is reloaded in every case, including when Reglement was not changed.
            await ReloadPrixHttAsync();
        }

        public override void CalculTotal()
        {
        }

        protected override void InitializeMoreCommands()
        {
            // Base commands are set up first, then the remove commands for the cost, FAF and
            // tranche child lists.
            base.InitializeMoreCommands();
            InitializeRemoveCoutSuppCommand();
            InitializeRemoveFAFCommand();
            InitializeRemoveTrancheCommand();
        }
        /// <summary>
        /// Builds the copy from a clone of this line's new entity, then rebuilds each child
        /// collection from clones of its items with the copy as parent, so the copy's children
        /// belong to the copy and not to this line.
        /// </summary>
        public async Task<Detail_Contrat_VenteItemViewModel> DuplicateAsync()
        {
            var toReturn = new Detail_Contrat_VenteItemViewModel(contratAssocie, ToNewEntity().Clone());

            ListContrat_Vente_Contenu_FAF.ForEach(x => toReturn.ListContrat_Vente_Contenu_FAF.Add(new FAFItemViewModel(toReturn, x.ToNewEntity().Clone())));
            ListContrat_Vente_Contenu_Cout_Supp.ForEach(x => toReturn.ListContrat_Vente_Contenu_Cout_Supp.Add(new Cout_SupplementaireItemViewModel(toReturn, x.ToNewEntity().Clone())));
            ListContrat_Vente_Contenu_Tranche.ForEach(x => toReturn.ListContrat_Vente_Contenu_Tranche.Add(new TrancheItemViewModel(toReturn, contratAssocie, x.ToNewEntity().Clone())));

            return toReturn;
        }

        /// <summary>
        /// Purchase contracts are reloaded for every selection; prices and default values only for
        /// new lines outside the tariff generator. IsBusy shows progress while these awaited calls
        /// run.
        /// </summary>
        public async Task ReloadArticleAsync(Vue_Article_List_Light article)
        {
            ProgressIndicator.IsBusy = true;

            await ReloadContrats_AchatsAsync(Articles_Selected);

            if (!fromtarifgenerator)
            {
                if ((Identifiant == 0))
                {
                    await ReloadPrixHttAsync();
                    await LoadDefaultValuesAsync(Articles_Selected);
                }
            }

            ProgressIndicator.IsBusy = false;
        }

        public async Task<long?> LoadValuesOfArticle(Vue_Article_List articleAssocie)
        {
            // Changing article drops every FAF item into the deleted list. They are copied to a
            // separate list first so that removing them does not change the collection being
            // enumerated.
            if (PreviousArticles_Selected != Articles_Selected)
            {
                List<FAFItemViewModel> listASupprimer = new List<FAFItemViewModel>();
                ListContrat_Vente_Contenu_FAF.ForEach(x => listASupprimer.Add(x));
                listASupprimer.ForEach(x => ListContrat_Vente_Contenu_FAF.TryToRemove(x, ListContrat_Vente_Contenu_FAF_Supprimes));
            }

            if (articleAssocie != null)
            {
                var objectPropertNotToTransfer = new List<string> {
                    "Identifiant", "Base_Article", "Detail"
                };
                // Copies matching article properties onto the line, apart from its own identifier
                // and the article's base and detail fields.
                this.SetProperties(articleAssocie, objectPropertNotToTransfer);

                // Article margin first, then group margin, so a group margin, when found, replaces
                // the article one.
                await this.LoadMargeArticle();
                await this.LoadMargeGroupe(articleAssocie);

                Article = articleAssocie.Identifiant;

                this.Valide = true;
                return await Task.FromResult(articleAssocie.Identifiant);
            }
            else
            {
                // With no article, article-derived values are cleared, apart from the listed
                // depot, transport, contract, child-list and version properties, which survive the
                // clearing.
                Article = null;
                var objectPropertNotToTransfer = new List<string> {
                    "Dep_Depot", "Regroupement_Appro", "Cout_Transport", "Port_Fournisseur_Depot", "Articles", "Articles_Selected",
                    "ListDetail_Contrat_Achat", "Detail_Contrat_Achat_Selected",
                    "ListContrat_Vente_Contenu_Cout_Supp", "ListContrat_Vente_Contenu_Cout_Supp_Supprimes", "ListContrat_Vente_Contenu_Tranche", "ListContrat_Vente_Contenu_Tranche_Supprimes", "ListContrat_Vente_Contenu_FAF", "ListContrat_Vente_Contenu_FAF_Supprimes"
                    , "Version", "Date_Version", "Contrat_Achat"
                };
                UnSetArticleValues(objectPropertNotToTransfer);

                return null;
            }
        }

        public async Task LoadMargeGroupe(Vue_Article_List articleAssocie = null)
        {
            if (articleAssocie == null)
            {
                // Without an article argument it is fetched by the selected article's id, or 0
                // when nothing is selected.
                articleAssocie = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Articles_Selected?.Identifiant ?? 0);
            }

            Vue_Client_List groupe = await contratAssocie?.optimize_get_actualgroupe();

            if (groupe != null)
            {
                // Only runs when a group exists. A missing group margin keeps the current Marge,
                // and a null Marge falls back to 0: group margin null with Marge 12 leaves 12.
                Marge = await contratAssocie.optimize_get_margeGroupe(groupe?.Identifiant ?? 0, articleAssocie?.Identifiant ?? 0) ?? Marge ?? 0;
            }
        }

        public async Task LoadMargeArticle()
        {
            // The article is fetched by the selected id, or 0 when none is selected.
            var artAssocie = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Articles_Selected?.Identifiant ?? 0);
            // Export clients get the article margin multiplied by 1.15: an article margin of 20
            // becomes 23. Without an article margin the current margin is kept as it is.
            Marge = artAssocie?.Marge * (contratAssocie?.Client?.Value?.Export ?? false ? 1.15 : 1) ?? Marge ?? 0;
        }

        public async Task ReloadContrats_AchatsAsync(Vue_Article_List_Light articleAssocie)
        {
            // Delegates to Reload_Contrats_Achats_ListAsync.
            Reload_Contrats_Achats_ListAsync();
        }

        public async Task AjouterCamionTrancheAsync(bool onlyLast)
        {
        }


        /// <summary>
        /// Does nothing without a selected article; otherwise lists purchase prices newest first,
        /// one per line, as the date in dd/MM/yyyy followed by the amount and a euro sign.
        /// </summary>
        public async Task Prix_HistoryAsync()
        {
            if (Articles_Selected != null)
            {
                string msg = string.Empty;
                var listPrix = await DataAccessService.Current.Prix_Achat_ArticleDataStore.GetItemsOfArticleAsync(Articles_Selected.Identifiant);
                if (listPrix != null)
                {
                    foreach (var x in listPrix.OrderByDescending(x => x.Date_Debut))
                    {
                        // Prices without a start date are left out of the message.
                        if (x.Date_Debut != null)
                            msg += (x.Date_Debut != null ? x.Date_Debut.Value.ToString("dd/MM/yyyy") : "Aucune Date de Début") + " : " + x.Montant.ToString() + " €" + Environment.NewLine;
                    }
                }

                // Nothing listed, because there are no prices or none has a start date, gives the
                // no-history message instead.
                if (msg == String.Empty)
                {
                    msg += "Pas d'historique disponible pour cet Article";
                }

                MessageBoxService.Current.ShowMessageBoxInformation(msg, true);
            }
        }

        public async Task Prix_HistoryIndustrieAsync()
        {
            if (Articles_Selected != null)
            {
                string msg = string.Empty;
                // Delivery point is Dep_Depot unless it is null or empty, in which case Dep_Client
                // is used.
                var arrivee = (Dep_Depot ?? string.Empty) == String.Empty ? Dep_Client : Dep_Depot;
                var QueryResult = await DataAccessService.Current.ArticleDataStore.GetHistoryAsync(Articles_Selected.Identifiant, Regroupement_Appro, arrivee);

                if (QueryResult != null)
                {
                    msg = "STATS " + Articles_Selected.Code_Article + " 1 an glissant départ " + Regroupement_Appro + " livraison " + arrivee;
                    msg += Environment.NewLine;
                    msg += Environment.NewLine;
                    // Upstream transport adds both purchase transport fields before rounding to
                    // two decimals: 0.123 and 0.456 give 0.579, shown as 0.58 in the current
                    // culture's currency format.
                    msg += "Coût de Transport Amont UVC : " + (Math.Round((QueryResult.Cout_Transport_Achat ?? 0) + (QueryResult.Transport_Achete_990000 ?? 0), 2)).ToString("C2");
                    msg += Environment.NewLine;
                    msg += "FAF UVC : " + (Math.Round((QueryResult.Frais_Accessoires_Achat ?? 0), 2)).ToString("C2");
                    msg += Environment.NewLine;
                    msg += "Marge UVC : " + (Math.Round((QueryResult.MARGE_UVC ?? 0), 2)).ToString("C2");
                    msg += Environment.NewLine;
                    msg += "Coût Transport sur Vente : " + (Math.Round((QueryResult.Cout_Transport_Vente ?? 0), 2)).ToString("C2");
                    msg += Environment.NewLine;
                    msg += "Volume écoulé en UVC : " + (Math.Round((QueryResult.QTE ?? 0), 2)).ToString("N");
                    msg += Environment.NewLine;
                    // An empty value prints nothing after the label.
                    msg += "Franco Moyen : " + (QueryResult.FRANCO)?.ToString("N1");
                }

                if (msg == String.Empty)
                {
                    msg += "Pas d'historique disponible pour cet Article";
                }

                MessageBoxService.Current.ShowMessageBoxInformation(msg, true);
            }
        }

        /// <summary>
        /// Produces the same report text as Prix_HistoryIndustrieAsync, returning early when no
        /// article is selected.
        /// </summary>
        public async Task HistoryIndustrieAsync()
        {
            if (Articles_Selected == null) return;

            // Same delivery rule as above: Dep_Client is used only when Dep_Depot is null or
            // empty.
            string arrivee = string.IsNullOrEmpty(Dep_Depot) ? Dep_Client : Dep_Depot;
            var history = await DataAccessService.Current.ArticleDataStore.GetHistoryAsync(Articles_Selected.Identifiant, Regroupement_Appro, arrivee);

            string msg = string.Empty;
            if (history != null)
            {
                msg = "STATS " + Articles_Selected.Code_Article + " 1 an glissant départ " + Regroupement_Appro + " livraison " + arrivee
                    + Environment.NewLine + Environment.NewLine
                    + "Coût de Transport Amont UVC : " + Math.Round((history.Cout_Transport_Achat ?? 0) + (history.Transport_Achete_990000 ?? 0), 2).ToString("C2") + Environment.NewLine
                    + "FAF UVC : " + Math.Round(history.Frais_Accessoires_Achat ?? 0, 2).ToString("C2") + Environment.NewLine
                    + "Marge UVC : " + Math.Round(history.MARGE_UVC ?? 0, 2).ToString("C2") + Environment.NewLine
                    + "Coût Transport sur Vente : " + Math.Round(history.Cout_Transport_Vente ?? 0, 2).ToString("C2") + Environment.NewLine
                    + "Volume écoulé en UVC : " + Math.Round(history.QTE ?? 0, 2).ToString("N") + Environment.NewLine
                    + "Franco Moyen : " + history.FRANCO?.ToString("N1");
            }

            // The message stays empty only when the history query returns null.
            if (msg == string.Empty)
            {
                msg = "Pas d'historique disponible pour cet Article";
            }

            MessageBoxService.Current.ShowMessageBoxInformation(msg, true);
        }
    }
}
