/*
 * Backs one editable line of a purchase contract whose supplier, shared lookup lists and start
 * date come from a parent edit view model resolved through ByPassService_WithReturn.
 * Initialisation runs in steps. It queues the sorted client list, then loads the supplier's
 * merchandise articles and picks the current article and client. After that it subscribes to
 * property changes. Those subscriptions copy article values onto the line, keep Qte_Restante in
 * step with quantity edits, and reload cascade discounts and promotions whenever the base price or
 * the article changes.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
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
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items;

public class Detail_Contrat_AchatItemViewModel :
    BaseDetailItemViewModel<Vue_Detail_Contrat_Achat_List, Detail_Contrat_Achat>
{
    #region En lien direct avec la vues parent (comprenant de contrat edite avec les infos cle-valeurs) 
    /// <summary>
    /// Resolved again on every access, and null when no parent is registered, which is why every
    /// use below goes through a null-conditional.
    /// </summary>
    public Contrat_AchatEditItemViewModel myContrat_Achat => ByPassService_WithReturn.Current.Get<Contrat_AchatEditItemViewModel>();
    #endregion

    #region Overridden        
    /// <summary>
    /// Each row is wrapped with a null start supplier, so Initialize_1_FKAsync falls back to the
    /// parent's Fournisseur to find the articles.
    /// </summary>
    public static async Task<IEnumerable<Detail_Contrat_AchatItemViewModel>> GetItemsAsync() =>
        (await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetViewItemsAsync())
        .Select(x => new Detail_Contrat_AchatItemViewModel(x, null));
    public static async Task<Detail_Contrat_AchatItemViewModel?> GetItemAsync(long identifier)
    {

        var item = (await DataAccessService.Current.Detail_Contrat_AchatDataStore
            .GetViewItemAsync(identifier));
        // A missing row gives null instead of a view model built on nothing.
        if (item is null) return null;

        return new Detail_Contrat_AchatItemViewModel(item, null);

    }
    #endregion

    #region Others
    /// <summary>
    /// Supplier id given at construction, which takes precedence over the parent's supplier when
    /// the article list is loaded.
    /// </summary>
    private long? identifiantFournisseurAtStart;

    /// <summary>
    /// Copies the parent's shared country and sub-category lists, which are both null without a
    /// parent; both constructors call this before EndConstructor.
    /// </summary>
    public void ConstructeurCommun()
    {
        forOptimizeListPays = myContrat_Achat?.forChildrenToOptimize_ListPays;
        forOptimizeListSousCatIndep = myContrat_Achat?.forChildrenToOptimize_ListSousCatIndep;
    }
    /// <summary>
    /// Passes no row to the base and leaves identifiantFournisseurAtStart null.
    /// </summary>
    public Detail_Contrat_AchatItemViewModel() : base(null)
    {
        ConstructeurCommun();
        EndConstructor();
    }
    public Detail_Contrat_AchatItemViewModel(Vue_Detail_Contrat_Achat_List item, long? _identifiantFournisseurAtStart) : base(item)
    {
        identifiantFournisseurAtStart = _identifiantFournisseurAtStart;
        ConstructeurCommun();
        EndConstructor();
    }
    #endregion

    #region - [From_Sql] - Et extended properties
    [Reactive] public bool Archive { get; set; }
    [Reactive] public bool Alerte_Fin_Contrat { get; set; }
    [Reactive] public double Qte_Livree { get; set; }
    [Reactive] public double Qte_Cmde_En_Cours { get; set; }
    [Reactive] public double Qte_Restante { get; set; }
    /// <summary>
    /// Last quantity seen, used to turn each Quantite change into a delta for Qte_Restante.
    /// </summary>
    [Reactive] public double? Quantite_init { get; set; }
    [Reactive] public long Detail { get; set; }
    [Reactive] public long Detail_Contrat { get; set; }
    [Hide(true), Reactive] public bool OnlyPromo { get; set; }
    [Reactive] public long? Client { get; set; }
    [Reactive] public string? MappedInformation_Contrat_Achat { get; set; }
    [Reactive] public string? MappedInformation_Contrat_Achat_Libelle { get; set; }
    [Reactive] public string? MappedInformation_Contrat_Achat_Client { get; set; }
    [Reactive] public DateTime MappedInformation_Contrat_Achat_Date_Debut { get; set; }
    [Reactive] public DateTime MappedInformation_Contrat_Achat_Date_Fin { get; set; }
    #endregion

    #region - [For_List_FK] - Et list des autres tables à charger - Tag à jour
    [Hide(true), Reactive] public List<Vue_Article_List>? Articles { get; set; }
    /// <summary>
    /// Not marked Reactive, so assigning it raises no change notification; it is only filled during
    /// list loading.
    /// </summary>
    [Hide(true)] public List<Vue_Client_List_Light>? Clients { get; set; }
    [Hide(true), Reactive] public Vue_Article_List? Articles_Selected { get; set; }
    [Hide(true), Reactive] public Vue_Client_List_Light? Client_Selected { get; set; }
    #endregion

    #region - [VM Init Steps]
    #region Base de la classe
    public override async Task Initialize_0_LoadListsAsync()
    {
        await base.Initialize_0_LoadListsAsync();

        #region Source des combobox
        // Queued with AddLoadListTask rather than awaited here, and sorted by Code for the
        // combobox.
        this.AddLoadListTask(async () =>
        {
            var all_clients = await DataAccessService.Current.ClientDataStore.GetLightItemsAsync();
            Clients = all_clients.OrderBy(x => x.Code).ToList();
        });
        #endregion

        return;
    }

    public override async Task Initialize_1_FKAsync(Vue_Detail_Contrat_Achat_List item)
    {
        await base.Initialize_1_FKAsync(item);

        // The constructor's supplier wins; otherwise the parent's selected supplier is used, and
        // with neither the article list ends up empty.
        long? fourId = identifiantFournisseurAtStart ?? ByPassService_WithReturn.Current.Get<Contrat_AchatEditItemViewModel>()?.Fournisseur?.Value?.Identifiant;
        await ReloadArticlesDisponibles(fourId);

        // Null when the stored Article is not among this supplier's merchandise articles.
        Articles_Selected = Articles?.FirstOrDefault(x => x.Identifiant == Article);

        // Seeded from the loaded quantity so the first edit measures from it and not from zero.
        Quantite_init = Quantite;

        Client_Selected = Clients?.FirstOrDefault(cl => cl.Identifiant == item?.Client);
        return;
    }

    public async override Task Initialize_2_NNAsync(Vue_Detail_Contrat_Achat_List item)
    {
        await base.Initialize_2_NNAsync(item);
    }
    #endregion

    #region WhenAny's
    public override async Task Initialize_3_WhenAnyAsync(Vue_Detail_Contrat_Achat_List item)
    {
        // WhenAnyValue emits the current value on subscribing, and each Skip(1) below drops that
        // emission so the values set in step 1 do not trigger reloads.
        await base.Initialize_3_WhenAnyAsync(item);

        // Change Filter
        this
            .WhenAnyValue(x => x.Articles_Selected)
            .Skip(1)
            .Subscribe(async x => await this.LoadValuesOfArticle(x));

        this
            .WhenAnyValue(x => x.Client_Selected)
            .Skip(1)
            .Subscribe(async x =>
            {
                Client = Client_Selected?.Identifiant;
            });


        // Example: Quantite_init 10, Qte_Restante 4, Quantite changed to 15 gives Qte_Restante 9
        // and Quantite_init 15; a null on either side counts as 0.
        this
            .WhenAnyValue(x => x.Quantite)
            .Skip(1)
            .Subscribe(async x =>
            {
                Qte_Restante += ((x ?? 0) - (Quantite_init ?? 0));
                Quantite_init = x;
            });


        // Fires on either property, so picking a new article runs both LoadValuesOfArticle and
        // this pricing reload.
        this
            .WhenAnyValue(x => x.Prix_Base, x => x.Articles_Selected)
            .Skip(1)
            .Subscribe(async x =>
            {
                await LoadCPVAndPromoAsync();
            });


    }

    public async override Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Detail_Contrat_Achat_List item)
    {
        await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
    }
    #endregion

    #region ExecuteWhenAny
    /// <summary>
    /// Looks up the rate in the parent's VAT list, preferring the parent supplier's Taux_TVA over
    /// x; with no parent the result is null.
    /// </summary>
    public async override Task ExecuteWhenAnyForTva(long? x)
    {
        // Si le taux de tva en edition n'est pas disponible dans les valeurs de combobox alors on le change
        var newValue = (myContrat_Achat is null ? null : await myContrat_Achat.optimize_forChildrenToOptimize_List_Taux_Tva())?.FirstOrDefault(y => y.Identifiant == (myContrat_Achat?.Fournisseur?.Value?.Taux_TVA ?? x));

        // When the id differs it only assigns Taux_TVA and returns, so the TVA_ detail fields are
        // copied only on a call where Taux_TVA already equals the found id.
        if (Taux_TVA != newValue?.Identifiant)
        {
            Taux_TVA = newValue?.Identifiant;
            return;
        }

        // MAJ Tav
        TVA_Valeur = newValue?.Valeur;
        TVA_Libelle = newValue?.Libelle;
        TVA_Code = newValue?.Code;
        TVA_Compte_Comptable_Achat = newValue?.Compte_Comptable_Achat;
        TVA_Compte_Comptable_Vente = newValue?.Compte_Comptable_Vente;
        TVA_Neutralise = newValue?.Neutralise;

        return;
    }
    #endregion
    #endregion

    #region - [VM Matching Specific Methods]
    public async Task ReloadArticlesDisponibles(long? identifiantFournisseur)
    {
        // No supplier gives an empty list rather than null, so the lookups in step 1 find nothing.
        if (identifiantFournisseur is null)
        {
            Articles = new();
            return;
        }

        var currentFournisseur = await DataAccessService.Current.FournisseurDataStore
            .GetViewItemAsync(identifiantFournisseur!.Value);

        var articlesAssocFournisseur = await DataAccessService.Current.FournisseurDataStore
            .GetArticlesAsync(currentFournisseur!);

        // Only merchandise articles are offered; the same flag gates LoadCPVAndPromoAsync.
        Articles = articlesAssocFournisseur.Where(x => !x.IsNotMarchandise).ToList();
    }

    public async Task<long?> LoadValuesOfArticle(Vue_Article_List? articleAssocie)
    {
        if (articleAssocie != null)
        {
            // These names are excluded so the line keeps its own Identifiant, Base_Article and
            // Detail while taking the other article values.
            var excepts = new List<string>() { "Identifiant", "Base_Article", "Detail" };
            ManipulationProperties.SetProperties(this, articleAssocie, excepts);

            Article = articleAssocie.Identifiant;

            Valide = true;
            // Unit price is reset to 0, so Prix_Base keeps its current value or falls back to 0.
            this.Prix_Unitaire = 0;

            Prix_Base = this.Prix_Base ?? this.Prix_Unitaire;


            return await Task.FromResult<long>(articleAssocie.Identifiant);
        }

        // A cleared article unsets the article values and returns null, while a real article
        // returns its Identifiant.
        var aUnset = new List<string>() { "Articles" };
        UnSetArticleValues(aUnset);

        return default;
    }

    public async Task LoadCPVAndPromoAsync()
    {

        // A null selection or a non-merchandise article skips all pricing, including CalculTotal.
        if (Articles_Selected?.IsNotMarchandise == false)
        {

            this.CalculTotal();


            // A null Prix_Base is not greater than 0, so discounts and promotions are then left
            // untouched.
            if (this.Prix_Base > 0)
            {
                #region Lissage

                // Keyed by article, the article's supplier (0 if missing) and the parent's start
                // date, or today without one.
                var cpv = await DataAccessService.Current.Promo_Fournisseur_CascadeDataStore.GetPromo_Fournisseur_CascadeWithArticleFournisseurDate(
                                this.Article!.Value,
                                Articles_Selected?.Fournisseur ?? 0,
                                myContrat_Achat?.Date_Debut?.Value ?? DateTime.Today);

                // An empty list makes all three discounts null; only the first row is ever read.
                cpv ??= new List<Vue_Promo_Fournisseur_Cascade_List>();

                this.Remise_Lissage = cpv.FirstOrDefault()?.RFL_Valeur ?? null;

                this.Remise_Volume_Logistique = cpv.FirstOrDefault()?.RPP_Valeur ?? null;

                this.Remise_CPV = cpv.FirstOrDefault()?.CPV_Valeur ?? null;

                #endregion

                #region Promo
                var promo = (await DataAccessService.Current.PromoDataStore.GetPromoWithArticleFournisseurDate(
                                this.Article!.Value,
                                Articles_Selected?.Fournisseur ?? 0,
                                myContrat_Achat?.Date_Debut?.Value ?? DateTime.Today)).Where(x => !x.Supplementaire)?.ToList();

                if (promo is not null)
                {
                    // Percentage promotions are converted to an amount on Prix_Unitaire, and fixed
                    // ones count only when that price is nonzero. Example: price 20 with 10% (2)
                    // and a fixed 3 keeps Promo 3 with Promo_Pourcentage false. While max stays 0,
                    // every item overwrites, so when all amounts are zero the last promotion's
                    // values remain.
                    double max = 0, currentValue = 0;
                    this.Promo = default;
                    this.Promo_Pourcentage = default;
                    foreach (var item in promo)
                    {
                        if (item.Pourcentage)
                        {
                            currentValue = (this.Prix_Unitaire ?? 0) * ((item.Valeur ?? 0) / 100);
                        }
                        else
                        {
                            currentValue = ((this.Prix_Unitaire ?? 0) != 0) ? item.Valeur ?? 0 : 0;

                        }
                        if ((max == 0 || max < (currentValue)))
                        {
                            max = currentValue;
                            this.Promo = item.Valeur;
                            this.Promo_Pourcentage = item.Pourcentage;
                        }
                    }
                }
                #endregion
                #region Supplementaire
                // Supplementary promotions are summed rather than maximised, and stored as an
                // amount, hence the false flag. Example: price 20 with 5% (1) and a fixed 2 gives
                // 3.
                var supp = (await DataAccessService.Current.PromoDataStore.GetPromoWithArticleClientDate(
                                this.Article!.Value,
                                Articles_Selected?.Fournisseur ?? 0,
                                myContrat_Achat?.Date_Debut?.Value ?? DateTime.Today)).Where(x => x.Supplementaire)?.ToList();

                if (supp is not null)
                {
                    double val_supp = 0;

                    foreach (var item in supp)
                    {
                        if (item.Pourcentage)
                        {
                            val_supp += ((this.Prix_Unitaire ?? 0) * ((item.Valeur ?? 0) / 100));
                        }
                        else
                        {
                            val_supp += item.Valeur ?? 0;
                        }

                    }

                    // Mise à jour des supllémentaires
                    this.Promo_Supplementaire = val_supp;
                    this.Promo_Supplementaire_Pourcentage = false;
                }
                #endregion
            }

        }

        return;
    }
    #endregion
}
