/*
 * Holds one editable detail line for an article, with its quantities, prices, discounts, VAT data
 * and two many-to-many selections: independent sub-categories and countries. Initialization runs
 * in inherited stages. Stage 0 queues the lookup-list loads, stage 2 starts the link loads for the
 * item, and stage 3 wires reactive subscriptions so each edit recomputes its dependants. A
 * quantity change updates packages, pallets and weights, discount edits rebuild the unit price,
 * and quantity with unit price gives the total. Each selection is kept as a live collection plus a
 * snapshot list; the Added and Removed diffs between them drive the Save methods, and volatile
 * flags let callers poll until a load ends.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public class BaseDetailItemViewModel<TList, T> : BaseBase_ArticleItemViewModel<TList, T>, IBaseDetailItemViewModel where TList : IVue_Detail_List, T, new() where T : Entities.Detail
    {
        #region vars
        /// <summary>
        /// When set before stage 0, this list is used as the country lookup instead of fetching it
        /// from the data store.
        /// </summary>
        protected List<Vue_Pays_List> forOptimizeListPays;
        /// <summary>
        /// Same role as forOptimizeListPays, for the independent sub-category lookup.
        /// </summary>
        protected List<Vue_Sous_Categorie_Independante_List> forOptimizeListSousCatIndep;
        #endregion

        #region properties

        /// <summary>
        /// Gates the write-back from package and pallet counts to Quantite; it is false until
        /// Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny and is cleared while a quantity
        /// change recomputes packages and pallets, so that recomputation does not feed back into
        /// Quantite.
        /// </summary>
        public bool IsEnabledCalculAuto;
        #region properties emission

        /// <summary>
        /// Quantité d'UVC
        /// </summary>
        [Reactive]
        public double? Quantite { get; set; }

        [Reactive]
        public string Libelle_Complementaire { get; set; }

        [Reactive]
        public string Commentaire_Preparation { get; set; }

        /// <summary>
        /// Quantité en colis
        /// </summary>
        [Reactive]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Decimal_Round_0)]
        [Footer(FooterType.Sum)]
        public double? Quantite_Colis { get; set; }

        /// <summary>
        /// Quantité en palettes
        /// </summary>
        [Reactive]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Decimal_Round_0)]
        [Footer(FooterType.Sum)]
        public double? Quantite_Palette { get; set; }

        /// <summary>
        /// Prix unitaire de vente
        /// </summary>
        [Reactive]
        [Hide]
        public double? Prix_Unitaire { get; set; }

        /// <summary>
        /// Prix total de vente
        /// </summary>
        [Reactive]
        [Hide]
        public double? Total { get; set; }

        /// <summary>
        /// Valeur du taux TVA en pourcentage
        /// </summary>
        [Reactive]
        [Hide]
        public double? TVA_Valeur { get; set; }

        /// <summary>
        /// Libelle du taux TVA
        /// </summary>
        [Reactive]
        [Hide]
        public string TVA_Libelle { get; set; }

        /// <summary>
        /// Code du taux TVA
        /// </summary>
        [Reactive]
        [Hide]
        public int? TVA_Code { get; set; }

        /// <summary>
        /// Code référence comptable achat du taux TVA
        /// </summary>
        [Reactive]
        [Hide]
        public string TVA_Compte_Comptable_Achat { get; set; }

        /// <summary>
        /// Code référence comptable vente du taux TVA
        /// </summary>
        [Reactive]
        [Hide]
        public string TVA_Compte_Comptable_Vente { get; set; }

        /// <summary>
        ///    Neutralisée ?
        /// </summary>
        [Reactive]
        [Hide]
        public bool? TVA_Neutralise { get; set; }

        [Reactive]
        [Hide]
        public long Base_Article { get; set; }

        /// <summary>
        /// Changing this re-runs the CPV and promotion load (only for a non-null id) and reloads
        /// both link selections for the new article.
        /// </summary>
        [Reactive]
        [Hide]
        public long? Article { get; set; }

        [Reactive]
        [Hide]
        public bool Valide { get; set; }

        [Reactive]
        [Hide]
        public long? Detail_Parent { get; set; }

        [Reactive]
        [Hide]
        public BaseDetailItemViewModel<TList, T> Detail_Parent_Object { get; set; }

        /// <summary>
        /// Item2 is true when the unit price is below the base price; Item1 is carried over from
        /// the previous tuple (true at first) and Item3 is always empty here.
        /// </summary>
        [Reactive]
        [Hide]
        public Tuple<bool?, bool?, string> IsValidDetail { get; set; }

        /// <summary>
        /// Starting point of the discount chain in Calcul_Prix_Unitaire_RemisesEtPromotions;
        /// defaults to Prix_Unitaire during initialization when not set.
        /// </summary>
        [Reactive]
        [Hide]
        public double? Prix_Base { get; set; }

        [Reactive]
        [Hide]
        public double? Promo { get; set; }

        /// <summary>
        /// True makes Promo a percentage of the running price; false or null makes it a fixed
        /// amount subtracted from it.
        /// </summary>
        [Reactive]
        [Hide]
        public bool? Promo_Pourcentage { get; set; }

        [Reactive]
        [Hide]
        public double? Remise_Lissage { get; set; }

        [Reactive]
        [Hide]
        public double? Remise_Volume_Logistique { get; set; }

        [Reactive]
        [Hide]
        public double? Remise_CPV { get; set; }

        [Reactive]
        [Hide]
        public double? Promo_Supplementaire { get; set; }

        /// <summary>
        /// Same switch as Promo_Pourcentage, for Promo_Supplementaire.
        /// </summary>
        [Reactive]
        [Hide]
        public bool Promo_Supplementaire_Pourcentage { get; set; }

        /// <summary>
        /// Quantity times net weight per UVC, refreshed on each quantity change.
        /// </summary>
        [Reactive]
        public double? Total_PN { get; set; }

        /// <summary>
        /// Quantity times drained net weight per UVC, refreshed on each quantity change.
        /// </summary>
        [Reactive]
        public double? Total_PNE { get; set; }

        /// <summary>
        /// Prix d'achat en cas de contrat marchandise
        /// </summary>
        [Reactive]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Decimal_Price)]
        [Footer(FooterType.Sum)]
        public double? Prix_Achat { get; set; }
        #endregion

        #region properties lists et N-N

        #region detail sous cat indé
        /// <summary>
        /// Full lookup used to turn link rows into view items by Identifiant; the link loads depend
        /// on it being filled first.
        /// </summary>
        [Reactive]
        public List<Vue_Sous_Categorie_Independante_List> List_Sous_Categorie_Independantes { get; set; }

        /// <summary>
        /// Current selection for the line; edits here are compared against the snapshot below.
        /// </summary>
        [Reactive]
        public ObservableCollection<Vue_Sous_Categorie_Independante_List> Article_Sous_Categorie_Independantes { get; set; }
        /// <summary>
        /// Snapshot taken when the item's links are loaded; it is a separate list, so later edits
        /// to the live collection show up in the diffs.
        /// </summary>
        public List<Vue_Sous_Categorie_Independante_List> Article_Sous_Categorie_Independantes_Base { get; set; }
        /// <summary>
        /// Snapshot entries no longer in the live collection, with a null collection counted as
        /// empty; membership uses the element type's Equals, and both sides are resolved from the
        /// same lookup list.
        /// </summary>
        public List<Vue_Sous_Categorie_Independante_List> Article_Sous_Categorie_Independantes_Removed { get => (Article_Sous_Categorie_Independantes_Base ?? new List<Vue_Sous_Categorie_Independante_List>()).Where(x => !(Article_Sous_Categorie_Independantes ?? new ObservableCollection<Vue_Sous_Categorie_Independante_List>()).Contains(x)).ToList(); }
        /// <summary>
        /// Live entries absent from the snapshot, which become new link rows on save.
        /// </summary>
        public List<Vue_Sous_Categorie_Independante_List> Article_Sous_Categorie_Independantes_Added { get => (Article_Sous_Categorie_Independantes ?? new ObservableCollection<Vue_Sous_Categorie_Independante_List>()).Where(x => !(Article_Sous_Categorie_Independantes_Base ?? new List<Vue_Sous_Categorie_Independante_List>()).Contains(x)).ToList(); }
        #endregion

        #region detail pays
        /// <summary>
        /// Country lookup, playing the same role as List_Sous_Categorie_Independantes.
        /// </summary>
        [Reactive]
        public List<Vue_Pays_List> List_Pays { get; set; }

        [Reactive]
        public ObservableCollection<Vue_Pays_List> Article_Pays { get; set; }
        /// <summary>
        /// Country snapshot; Article_Pays_Removed and Article_Pays_Added diff it against
        /// Article_Pays the same way as the sub-category pair.
        /// </summary>
        public List<Vue_Pays_List> Article_Pays_Base { get; set; }
        public List<Vue_Pays_List> Article_Pays_Removed { get => (Article_Pays_Base ?? new List<Vue_Pays_List>()).Where(x => !(Article_Pays ?? new ObservableCollection<Vue_Pays_List>()).Contains(x)).ToList(); }
        public List<Vue_Pays_List> Article_Pays_Added { get => (Article_Pays ?? new ObservableCollection<Vue_Pays_List>()).Where(x => !(Article_Pays_Base ?? new List<Vue_Pays_List>()).Contains(x)).ToList(); }
        #endregion

        #region mapped info from baseArticle
        /// <summary>
        /// non data
        /// </summary>
        [Reactive]
        [Hide]
        public string MappedInformation_Article { get; set; }

        [Reactive]
        [Hide]
        public bool MappedInformation_Article_IsNotMarchandise { get; set; }

        [Reactive]
        [Hide]
        public bool MappedInformation_Marque_Marque_Sepal { get; set; }
        #endregion
        #endregion

        #endregion

        #region constructors
        /// <summary>
        /// Starts all four collections empty so the Added and Removed diffs yield empty lists
        /// before any load.
        /// </summary>
        public BaseDetailItemViewModel(TList item) : base(item)
        {
            Article_Sous_Categorie_Independantes = new ObservableCollection<Vue_Sous_Categorie_Independante_List>();
            Article_Sous_Categorie_Independantes_Base = new List<Vue_Sous_Categorie_Independante_List>();
            Article_Pays = new ObservableCollection<Vue_Pays_List>();
            Article_Pays_Base = new List<Vue_Pays_List>();
        }
        #endregion constructors

        #region methods

        #region initialize
        /// <summary>
        /// Queues both lookup loads via AddLoadListTask; the ?? calls the data store only when the
        /// matching preset field is null.
        /// </summary>
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => List_Sous_Categorie_Independantes = forOptimizeListSousCatIndep ?? (await DataAccessService.Current.Sous_Categorie_IndependanteDataStore.GetViewItemsAsync(false)).AsList());
            AddLoadListTask(async () => List_Pays = forOptimizeListPays ?? (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false)).AsList());
        }

        public override async Task Initialize_1_FKAsync(TList item)
        {
            await base.Initialize_1_FKAsync(item);
        }

        /// <summary>
        /// Starts both link loads without awaiting them, so this stage can return before they
        /// finish; WaitLoadSousCat and WaitLoadPays cover that gap.
        /// </summary>
        public override async Task Initialize_2_NNAsync(TList item)
        {
            await base.Initialize_2_NNAsync(item);
            _ = LoadSousCatAsync(item);
            _ = LoadPaysAsync(item);
        }

        /// <summary>
        /// Fetches link rows for the item's Identifiant (0 when the item is null) and maps each to
        /// the lookup entry with the same Identifiant, or null if none matches. It then copies the
        /// result into the snapshot. If anything throws, both collections keep their earlier
        /// values, and finally still marks the load done.
        /// </summary>
        private async Task LoadSousCatAsync(TList item)
        {
            try
            {
                sousCatLoaded = false;
                Article_Sous_Categorie_Independantes = (await DataAccessService.Current.Sous_Categorie_Independante_Base_ArticleDataStore.GetItemsRightAsync(item?.Identifiant ?? 0)).ToList().Select(gr => List_Sous_Categorie_Independantes.FirstOrDefault(x => x.Identifiant == gr.Sous_Categorie_Independante)).AsObservableCollection();
                Article_Sous_Categorie_Independantes_Base = Article_Sous_Categorie_Independantes.ToList();
                sousCatLoaded = true;
            }
            catch (Exception e) { }
            finally
            {
                sousCatLoaded = true;
            }
        }

        /// <summary>
        /// True means no sub-category load is running; every load sets it false on entry and true
        /// on exit. It is volatile so the polling loop sees writes made from other continuations.
        /// </summary>
        public volatile bool sousCatLoaded = true;

        /// <summary>
        /// Polls every 20 ms and returns at once when no load is running.
        /// </summary>
        public async Task WaitLoadSousCat()
        {
            while (!sousCatLoaded)
            {
                await Task.Delay(20);
            }
        }

        /// <summary>
        /// Country counterpart of LoadSousCatAsync, with the same mapping, snapshot and flag
        /// handling.
        /// </summary>
        private async Task LoadPaysAsync(TList item)
        {
            try
            {
                paysLoaded = false;
                Article_Pays = (await DataAccessService.Current.Pays_Base_ArticleDataStore.GetItemsRightAsync(item?.Identifiant ?? 0)).ToList().Select(gr => List_Pays.FirstOrDefault(x => x.Identifiant == gr.Pays)).AsObservableCollection();
                Article_Pays_Base = Article_Pays.ToList();
                paysLoaded = true;
            }
            catch (Exception e) { }
            finally
            {
                paysLoaded = true;
            }
        }

        public volatile bool paysLoaded = true;

        public async Task WaitLoadPays()
        {
            while (!paysLoaded)
            {
                await Task.Delay(20);
            }
        }

        /// <summary>
        /// Skip(1) drops the value WhenAnyValue emits on subscription, so these handlers react only
        /// to later changes, except the Prix_Unitaire one below.
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(TList item)
        {
            await base.Initialize_3_WhenAnyAsync(item);

            #region when any
            this.WhenAnyValue(x => x.Quantite, x => x.Prix_Unitaire).Skip(1).Subscribe(x =>
            {
                CalculTotal();
            });
            // Example: Quantite 24 with PCB_Colis 6 sets Quantite_Colis to 4. With the flag off,
            // the package subscription does not turn that back into Quantite.
            this.WhenAnyValue(x => x.Quantite).Skip(1).Subscribe(x =>
            {
                IsEnabledCalculAuto = false;
                Calcul_QuantiteColis();
                Calcul_QuantitePalettes();
                Calcul_PN();
                Calcul_PNE();
                IsEnabledCalculAuto = true;
            });
            // Editing packages back-computes the quantity. For example, 3 packages with PCB_Colis
            // 6 sets Quantite to 18, which then fires the quantity handler and refreshes pallets
            // and weights.
            this.WhenAnyValue(x => x.Quantite_Colis).Skip(1).Subscribe(x =>
            {
                if (IsEnabledCalculAuto)
                    Calcul_Quantite_FromColis();
            });
            this.WhenAnyValue(x => x.Quantite_Palette).Skip(1).Subscribe(x =>
            {
                if (IsEnabledCalculAuto)
                    Calcul_Quantite_FromPalette();
            });

            this.WhenAnyValue(x => x.Article).Skip(1).Subscribe(async x =>
            {
                if (x != null)
                    await LoadCPVAndPromoAsync();
            });
            // Runs for a null id too, which empties the country selection.
            this.WhenAnyValue(x => x.Article).Skip(1).Subscribe(async x =>
            {
                LoadPaysNN(x);
            });
            this.WhenAnyValue(x => x.Article).Skip(1).Subscribe(async x =>
            {
                LoadSousCategoriesIndependantesNN(x);
            });

            // Any change to the base price, a discount or the promotion switch rebuilds the unit
            // price from Prix_Base.
            this.WhenAnyValue(x => x.Promo_Pourcentage, x => x.Promo, x => x.Prix_Base, x => x.Remise_CPV, x => x.Remise_Lissage, x => x.Remise_Volume_Logistique).Skip(1).Subscribe(x =>
            {
                Calcul_Prix_Unitaire_RemisesEtPromotions();
            });
            this.WhenAnyValue(x => x.Promo_Supplementaire, x => x.Promo_Supplementaire_Pourcentage).Skip(1).Subscribe(x =>
            {
                Calcul_Prix_Unitaire_RemisesEtPromotions();
            });
            // No Skip here, so validity is also computed once when the subscription is made.
            this.WhenAnyValue(x => x.Prix_Unitaire).Subscribe(x =>
            {
                Calcul_IsValidDetail();
            });
            this.WhenAnyValue(x => x.Taux_TVA).Skip(1).Subscribe(async x =>
            {
                await ExecuteWhenAnyForTva(x);
            });
            #endregion
        }
        /// <summary>
        /// Derived quantities and weights are computed directly from the loaded values here rather
        /// than through the subscriptions.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(TList item)
        {
            await base.Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(item);
            Calcul_QuantiteColis();
            Calcul_QuantitePalettes();
            Calcul_PN();
            Calcul_PNE();
            Prix_Base = Prix_Base ?? Prix_Unitaire;
        }
        /// <summary>
        /// From here on, package and pallet edits write back to Quantite.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(TList item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            IsEnabledCalculAuto = true;
        }
        #endregion

        #region nn
        /// <summary>
        /// Reloads the sub-category selection for another article, and a null id clears it. Unlike
        /// LoadSousCatAsync it leaves the snapshot unchanged, so the new article's links count as
        /// Added and the earlier ones as Removed.
        /// </summary>
        public async Task LoadSousCategoriesIndependantesNN(long? articleId)
        {
            try
            {
                sousCatLoaded = false;
                if (!articleId.HasValue)
                    Article_Sous_Categorie_Independantes = new ObservableCollection<Vue_Sous_Categorie_Independante_List>();
                else
                {
                    var Sous_Categorie_Independante_Base_Articles = (await DataAccessService.Current.Sous_Categorie_Independante_Base_ArticleDataStore.GetItemsRightAsync(articleId.Value)).ToList();
                    var tempList = new List<Vue_Sous_Categorie_Independante_List>();
                    foreach (var gr in Sous_Categorie_Independante_Base_Articles)
                        tempList.Add(List_Sous_Categorie_Independantes.FirstOrDefault(x => x.Identifiant == gr.Sous_Categorie_Independante));
                    Article_Sous_Categorie_Independantes = tempList.AsObservableCollection();
                }
            }
            catch (Exception e) { }
            finally
            {
                sousCatLoaded = true;
            }
        }

        /// <summary>
        /// First deletes each removed link by (sub-category id, base article id), then inserts a
        /// link row for each added one. Each call has its own try, so a failure on one entry does
        /// not stop the others.
        /// </summary>
        public async Task SaveSousCategoriesIndependanesNN(long identifiantOfBaseArticle)
        {

            foreach (var item in Article_Sous_Categorie_Independantes_Removed)
            {
                try
                {
                    await DataAccessService.Current.Sous_Categorie_Independante_Base_ArticleDataStore.DeleteItemAsync(item.Identifiant, identifiantOfBaseArticle);
                }
                catch (Exception e) { }
            }

            foreach (var item in Article_Sous_Categorie_Independantes_Added)
            {
                try
                {
                    var Sous_Categorie_Independante_Base_Article_L = new Entities.Sous_Categorie_Independante_Base_Article
                    {
                        Base_Article = identifiantOfBaseArticle,
                        Sous_Categorie_Independante = item.Identifiant
                    };
                    await DataAccessService.Current.Sous_Categorie_Independante_Base_ArticleDataStore.AddItemAsync(Sous_Categorie_Independante_Base_Article_L);
                }
                catch (Exception e) { }
            }
        }

        /// <summary>
        /// Country counterpart of LoadSousCategoriesIndependantesNN; it also leaves the snapshot
        /// unchanged.
        /// </summary>
        public async Task LoadPaysNN(long? articleId)
        {
            try
            {
                paysLoaded = false;
                if (!articleId.HasValue)
                    Article_Pays = new ObservableCollection<Vue_Pays_List>();
                else
                {
                    var Pays_Base_Articles = (await DataAccessService.Current.Pays_Base_ArticleDataStore.GetItemsRightAsync(articleId.Value)).ToList();
                    var tempList = new List<Vue_Pays_List>();
                    foreach (var gr in Pays_Base_Articles)
                        tempList.Add(List_Pays.FirstOrDefault(x => x.Identifiant == gr.Pays));
                    Article_Pays = tempList.AsObservableCollection();
                }
            }
            catch (Exception e) { }
            finally
            {
                paysLoaded = true;
            }
        }

        /// <summary>
        /// Country counterpart of SaveSousCategoriesIndependanesNN, with removals first and then
        /// additions.
        /// </summary>
        public async Task SavePaysNN(long identifiantOfBaseArticle)
        {

            foreach (var item in Article_Pays_Removed)
            {
                try
                {
                    await DataAccessService.Current.Pays_Base_ArticleDataStore.DeleteItemAsync(item.Identifiant, identifiantOfBaseArticle);
                }
                catch (Exception e) { }
            }

            foreach (var item in Article_Pays_Added)
            {
                try
                {
                    var Pays_Base_Article_Added = new Entities.Pays_Base_Article
                    {
                        Base_Article = identifiantOfBaseArticle,
                        Pays = item.Identifiant
                    };
                    await DataAccessService.Current.Pays_Base_ArticleDataStore.AddItemAsync(Pays_Base_Article_Added);
                }
                catch (Exception e) { }
            }
        }
        #endregion

        #region custom methods
        /// <summary>
        /// Missing values count as 0; for example, Quantite 10 and Poid_Net_UVC 0.5 give 5.
        /// </summary>
        public void Calcul_PN()
        {
            Total_PN = (Quantite ?? 0) * (Poid_Net_UVC ?? 0);
        }
        public void Calcul_PNE()
        {
            Total_PNE = (Quantite ?? 0) * (Poid_Net_Egoutte_UVC ?? 0);
        }
        /// <summary>
        /// A null PCB counts as 1; the result is not rounded, so 25 units with PCB_Colis 6 gives
        /// about 4.1667.
        /// </summary>
        public void Calcul_QuantiteColis()
        {
            Quantite_Colis = (Quantite ?? 0) / (PCB_Colis ?? 1);
        }

        public void Calcul_QuantitePalettes()
        {
            Quantite_Palette = (Quantite ?? 0) / (PCB_UVC_Palette ?? 1);
        }

        /// <summary>
        /// Math.Round uses banker's rounding by default; for example, 2.5 packages with PCB_Colis 5
        /// gives 12.5, which rounds to 12.
        /// </summary>
        public void Calcul_Quantite_FromColis()
        {
            Quantite = Math.Round((Quantite_Colis ?? 0) * (PCB_Colis ?? 1));
        }

        public void Calcul_Quantite_FromPalette()
        {
            Quantite = Math.Round((Quantite_Palette ?? 0) * (PCB_UVC_Palette ?? 1), 0);
        }

        /// <summary>
        /// Each step applies to the price left by the previous one, so the percentages compound.
        /// Each promotion has two lines, and only one of them subtracts anything, chosen by its
        /// percentage flag. Example: Prix_Base 100, Remise_Lissage 10 → 90, Remise_CPV 5 → 85.5,
        /// Promo 2 as an amount → 83.5, Promo_Supplementaire 10 as a percentage → 75.15.
        /// </summary>
        public void Calcul_Prix_Unitaire_RemisesEtPromotions()
        {
            Prix_Unitaire = Prix_Base ?? 0;
            Prix_Unitaire = Prix_Unitaire - (Prix_Unitaire * ((Remise_Lissage ?? 0) / 100));
            Prix_Unitaire = Prix_Unitaire - (Prix_Unitaire * ((Remise_Volume_Logistique ?? 0) / 100));
            Prix_Unitaire = Prix_Unitaire - (Prix_Unitaire * ((Remise_CPV ?? 0) / 100));
            Prix_Unitaire = Prix_Unitaire - (Promo_Pourcentage == true ? 0 : (Promo ?? 0));
            Prix_Unitaire = Prix_Unitaire - (Promo_Pourcentage == true ? (Prix_Unitaire * ((Promo ?? 0) / 100)) : 0);
            Prix_Unitaire = Prix_Unitaire - (Promo_Supplementaire_Pourcentage == true ? 0 : (Promo_Supplementaire ?? 0));
            Prix_Unitaire = Prix_Unitaire - (Promo_Supplementaire_Pourcentage == true ? (Prix_Unitaire * ((Promo_Supplementaire ?? 0) / 100)) : 0);
        }

        /// <summary>
        /// Keeps any earlier Item1 and flags a unit price below the base price, where a null value
        /// on either side counts as 0.
        /// </summary>
        public void Calcul_IsValidDetail()
        {
            IsValidDetail = new Tuple<bool?, bool?, string>(IsValidDetail?.Item1 ?? true, (Prix_Unitaire ?? 0) < (Prix_Base ?? 0), string.Empty);
        }

        #region property changed
        /// <summary>
        /// Loads the selected rate (id 0 when null). For a neutralised rate, only the percentage
        /// comes from the article's own Taux_TVA; the label, code, accounts and flag always come
        /// from the selected rate.
        /// </summary>
        public async virtual Task ExecuteWhenAnyForTva(long? x)
        {
            var tva = (await Services.DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(x ?? 0, false));
            if (tva?.Neutralise ?? false)
            {
                var id_tva_to_use = (await Services.DataAccessService.Current.ArticleDataStore.GetLightItemAsync(Article ?? 0))?.Taux_TVA;
                var tva_to_use = (await Services.DataAccessService.Current.Taux_TVADataStore.GetViewItemAsync(id_tva_to_use, false));
                TVA_Valeur = tva_to_use?.Valeur;
            }
            else
                TVA_Valeur = tva?.Valeur;
            TVA_Libelle = tva?.Libelle;
            TVA_Code = tva?.Code;
            TVA_Compte_Comptable_Achat = tva?.Compte_Comptable_Achat;
            TVA_Compte_Comptable_Vente = tva?.Compte_Comptable_Vente;
            TVA_Neutralise = tva?.Neutralise;
        }

        /// <summary>
        /// Rounds the unit price to 3 decimals before multiplying and the product to 2, and a null
        /// quantity counts as one unit. Example: 4 × 2.3456 → 4 × 2.346 = 9.384 → 9.38.
        /// </summary>
        public virtual void CalculTotal()
        {
            Total = Math.Round((Quantite ?? 1) * (Math.Round(Prix_Unitaire ?? 0, 3)), 2);
        }

        /// <summary>
        /// Called on each non-null article change; here it only awaits a zero delay, so it does
        /// nothing beyond completing.
        /// </summary>
        public virtual async Task LoadCPVAndPromoAsync(bool isendsave = false)
        {
            await Task.Delay(0);
        }
        #endregion
        /// <summary>
        /// Merges the six fixed names with the caller's list (null adds nothing) and passes the
        /// result to SetPropertiesToNull as the names to leave alone.
        /// </summary>
        public void UnSetArticleValues(List<string> except = null)
        {
            var exceptList = new List<string>() { "Identifiant", "Base_Article", "Detail", "Detail_Contrat", "Code_Article", "Code_Article_Temp" };
            exceptList.AddRange(except ?? new List<string>());
            this.SetPropertiesToNull(exceptList);
        }
        #endregion

        #endregion
    }
}
