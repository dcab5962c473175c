/*
 * Fills one customer-order line with prices, discounts, promotions, VAT and totals, taken from a
 * sales-contract line or from an article. LoadValuesOfDetailAsync and LoadValuesOfArticleAsync
 * copy the source values into the line. LoadCPVAndPromoAsync first refreshes totals, then looks up
 * CPV discounts and promotions for the article, client and delivery date. RecalculateTotal
 * recomputes the unit price, then either copies VAT from a matching sibling line or resolves it
 * through ExecuteWhenAnyForTvaArticle. Every step reads the parent order held in
 * myCommande_Client: its client, delivery date, floor-pallet count, VAT list and line collection,
 * to which LoadArticlesEnfants adds child lines while the order's DisableCalculTotal flag is
 * raised.
 */
using DynamicData.Binding;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Helpers;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Telerik.Windows.Data;
using System.Reactive;
using System.Windows;
using Telerik.Windows.Controls;
using static SelvoFen.Entities.CPV;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Commande_ClientItemViewModel : BaseDetailItemViewModel<Vue_Detail_Commande_Client_List, Detail_Commande_Client>
    {
        /// <summary>
        /// Runs only when Article_Selected is set and IsNotMarchandise is false, so a missing
        /// article does nothing. With isendsave true, each discount or promotion that is already
        /// nonzero is kept; with isendsave false, all of them are looked up again.
        /// </summary>
        public override async Task LoadCPVAndPromoAsync(bool isendsave = false)
        {
            if (Article_Selected?.IsNotMarchandise == false)
            {
                // Totals are refreshed before any lookup, and no discount is fetched unless
                // Prix_Base is above zero.
                await this.RecalculateTotal();

                if (Prix_Base > 0)
                {

                    // CPV rows come from the article, the client and the delivery date, with today
                    // used when there is no date. A row is kept when its Condition is null or 0,
                    // or not above the order's calculated floor-pallet count; with 5 pallets,
                    // condition 3 is kept and condition 6 is dropped.
                    var cpv = (await DataAccessService.Current.CPVDataStore.GetCPVWithArticleClientDate(Article ?? 0, this.myCommande_Client?.Client?.Value?.Identifiant ?? 0, this.myCommande_Client?.Date_Livraison?.Value ?? DateTime.Today))?.Where(x => x.Condition.GetValueOrDefault() == 0 || (x.Condition.GetValueOrDefault() <= this.myCommande_Client.Nombre_Palette_Sol_Calcule.Value.GetValueOrDefault()));
                    // A null result becomes an empty list, so each discount below resolves to 0
                    // and not null.
                    cpv = cpv ?? new List<Vue_CPV_List>();

                    if (Remise_Lissage == 0 || !isendsave)
                    {
                        // Type_Remise 1 feeds Remise_Lissage, 2 feeds Remise_Volume_Logistique and
                        // 3 feeds Remise_CPV. In each case the largest Valeur wins, with a null
                        // Valeur counted as 0; for example, values 2 and 5 give 5, and no row of
                        // that type gives 0.
                        Remise_Lissage = (cpv?.Where(x => x.Type_Remise == 1)?.Any()).GetValueOrDefault() ? (cpv?.Where(x => x.Type_Remise == 1)?.Max(x => (x?.Valeur).GetValueOrDefault())).GetValueOrDefault() : 0;

                    }

                    if (Remise_Volume_Logistique == 0 || !isendsave)
                    {
                        Remise_Volume_Logistique = (cpv?.Where(x => x.Type_Remise == 2)?.Any()).GetValueOrDefault() ? (cpv?.Where(x => x.Type_Remise == 2)?.Max(x => (x?.Valeur).GetValueOrDefault())).GetValueOrDefault() : 0;
                    }

                    if (Remise_CPV == 0 || !isendsave)
                    {
                        Remise_CPV = (cpv?.Where(x => x.Type_Remise == 3)?.Any()).GetValueOrDefault() ? (cpv?.Where(x => x.Type_Remise == 3)?.Max(x => (x?.Valeur).GetValueOrDefault())).GetValueOrDefault() : 0;
                    }

                    // Non-supplementary promotions: only the one giving the largest amount off the
                    // unit price is kept.
                    if (Promo.GetValueOrDefault() == 0 || !isendsave)
                    {
                        //PROMO
                        var result = (await DataAccessService.Current.PromoDataStore.GetPromoWithArticleClientDate(Article ?? 0, this.myCommande_Client?.Client?.Value?.Identifiant ?? 0, this.myCommande_Client?.Date_Livraison.Value ?? DateTime.Today))?.Where(x => !x.Supplementaire).ToList();

                        if (result != null)
                        {
                            // Promo is reset only when the store returned a list, so a null result
                            // leaves the earlier promotion as it was; an empty list gives 0.
                            Promo = 0;
                            Promo_Pourcentage = false;
                            double maxValue = 0;
                            double currentvalue = 0;

                            foreach (var item in result)
                            {
                                if (item.Pourcentage)
                                {
                                    // For a unit price of 20, a 10% promotion is worth 2 and a
                                    // fixed promotion of 3 is worth 3. The fixed one wins, so
                                    // Promo becomes 3 and Promo_Pourcentage becomes false.
                                    currentvalue = Prix_Unitaire.GetValueOrDefault() * (item.Valeur.GetValueOrDefault() / 100);
                                }
                                else
                                {
                                    // A fixed amount counts as 0 when the unit price is 0.
                                    currentvalue = Prix_Unitaire.GetValueOrDefault() == 0 ? 0 : item.Valeur.GetValueOrDefault();
                                }
                                // While the best amount is still 0, each row takes over, so when
                                // every amount is 0 the last row is the one stored.
                                if (maxValue == 0 || maxValue < currentvalue)
                                {
                                    maxValue = currentvalue;
                                    Promo = item.Valeur;
                                    Promo_Pourcentage = item.Pourcentage;
                                }
                            }
                        }
                    }

                    if (Promo_Supplementaire.GetValueOrDefault() == 0 || !isendsave)
                    {
                        // Supplementary promotions are added together rather than compared.
                        var result = (await DataAccessService.Current.PromoDataStore.GetPromoWithArticleClientDate(Article ?? 0, this.myCommande_Client?.Client?.Value?.Identifiant ?? 0, this.myCommande_Client?.Date_Livraison.Value ?? DateTime.Today))?.Where(x => x.Supplementaire).ToList();

                        if (result != null)
                        {
                            this.Promo_Supplementaire = 0;
                            // The supplement is zeroed and the unit price recomputed before the
                            // percentages below are taken from Prix_Unitaire.
                            this.Calcul_Prix_Unitaire_RemisesEtPromotions();

                            double currentvalue = 0;

                            foreach (var item in result)
                            {
                                if (item.Pourcentage)
                                {
                                    currentvalue += Prix_Unitaire.GetValueOrDefault() * (item.Valeur.GetValueOrDefault() / 100);
                                }
                                else
                                {
                                    currentvalue += item.Valeur.GetValueOrDefault();
                                }
                            }
                            // For a unit price of 50, a 10% supplement and a fixed supplement of 2
                            // give 5 + 2 = 7. The result is stored as an amount, which is why the
                            // percentage flag is cleared.
                            Promo_Supplementaire = currentvalue;
                            Promo_Supplementaire_Pourcentage = false;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Loads the Values Of Detail Contrat of Detail
        /// </summary>
        public async Task<long?> LoadValuesOfDetailAsync()
        {
            //Si Detail
            if (Detail_Contrat != null)
            {
                // Reads the contract line named by Detail_Contrat.
                var detail_contrat = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Detail_Contrat?.Identifiant ?? 0);

                List<string> properties = new List<string>() { nameof(Identifiant), nameof(Base_Article), nameof(Quantite), nameof(Quantite_Colis), nameof(Quantite_Palette), nameof(Detail), nameof(Contrat_Vente), nameof(List_Contrat_Vente), nameof(Detail_Contrat_Achat), nameof(Commentaire_Preparation), nameof(Libelle_Complementaire), nameof(Contrat_Achat), nameof(Libelle_Complementaire) };


                // Copies values from the contract line onto this line, passing the property names
                // listed above to ManipulationProperties.SetProperties.
                ManipulationProperties.SetProperties(this, detail_contrat, properties);

                // Article and Detail_Contrat_Vente are set explicitly from the contract line, and
                // the line is marked valid.
                this.Article = detail_contrat?.Article;

                this.Detail_Contrat_Vente = detail_contrat?.Identifiant;
                this.Valide = true;

                // When the contract line has no Prix_Base, its Prix_Unitaire is used instead.
                this.Prix_Base = detail_contrat?.Prix_Base ?? detail_contrat?.Prix_Unitaire;

                return await Task.FromResult(this.Detail_Contrat?.Identifiant);
            }

            // With neither a contract line nor an article, the contract and article selections are
            // cleared and null is returned. LoadValuesOfArticleAsync does the same when neither is
            // set.
            if (Article_Selected == null)
            {
                UnSetArticleValues(new List<string>() { nameof(List_Detail_Contrat_Vente), nameof(Detail_Contrat), nameof(List_Contrat_Vente), nameof(Contrat_Vente), nameof(Detail_Contrat_Vente), nameof(List_Article) });
            }
            return default;
        }

        /// <summary>
        /// Loads the Values Of Detail Contrat of Article
        /// </summary>
        public async Task<long?> LoadValuesOfArticleAsync()
        {
            if (Article_Selected != null)
            {
                // Reads the selected article; if it is not found, the method returns null without
                // copying anything.
                var item = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Article_Selected?.Identifiant ?? 0);
                if (item != null)
                {

                    List<string> properties = new List<string>() { nameof(Identifiant), nameof(Base_Article), nameof(Quantite), nameof(Quantite_Colis), nameof(Quantite_Palette), nameof(Detail), nameof(Contrat_Vente), nameof(List_Contrat_Vente), nameof(Detail_Contrat_Achat), nameof(Contrat_Achat), nameof(Commentaire_Preparation), nameof(Libelle_Complementaire) };


                    ManipulationProperties.SetProperties(this, item, properties);

                    this.Article = item?.Identifiant;
                    this.Valide = true;
                    // An existing Prix_Base is kept; otherwise the current Prix_Unitaire becomes
                    // the base price.
                    this.Prix_Base = this.Prix_Base ?? this.Prix_Unitaire;

                    // A transport article always gets a quantity of 1.
                    if (item?.Is_Transport == true)
                    {
                        this.Quantite = 1;
                    }
                    // For a client flagged Gratuite, both prices are zeroed. This runs after the
                    // fallback above, so it overrides it.
                    if (myCommande_Client?.Client?.Value?.Gratuite ?? false)
                    {
                        this.Prix_Unitaire = 0;
                        this.Prix_Base = 0;
                    }
                    return await Task.FromResult(item?.Identifiant);
                }

            }
            // Values are cleared only when there is no contract line either.
            if (Detail_Contrat == null)
            {
                UnSetArticleValues(new List<string>() { nameof(List_Detail_Contrat_Vente), nameof(Detail_Contrat), nameof(List_Contrat_Vente), nameof(Contrat_Vente), nameof(Detail_Contrat_Vente), nameof(List_Article) });
            }
            return default;
        }

        public async Task LoadArticlesAsync()
        {
            // The articles the line may take (piece DeliveryAndDlc's Load_Article): the contract line's article,
            // else all articles for a free client or a sample depot, else the non-merchandise ones.
            await Load_Article();
        }
        /// <summary>
        /// Returns the order's client when it is already loaded. Otherwise it reads the order named
        /// by the entity, then that order's client, falling back to identifier 0.
        /// </summary>
        private async Task<Vue_Client_List> GetInitialClient(Vue_Detail_Commande_Client_List entity)
        {

            if (myCommande_Client?.Client?.Value != null)
            {
                return myCommande_Client?.Client?.Value;
            }
            else
            {
                var commData = await DataAccessService.Current.Commande_ClientDataStore.GetLightItemAsync(entity?.Commande_Client ?? 0);

                return await DataAccessService.Current.ClientDataStore.GetViewItemAsync(commData?.Client ?? myCommande_Client?.Client.Value?.Identifiant ?? 0);
            }



        }
        /// <summary>
        /// Creates or updates the child lines of the associated articles. This requires a contract
        /// line, an Article, DisableLoadArticlesEnfants false and a parent order.
        /// </summary>
        public async Task LoadArticlesEnfants()
        {


            if (Detail_Contrat != null)
            {
                if (Article != null && !DisableLoadArticlesEnfants)
                {
                    if (myCommande_Client != null)
                    {
                        // Order totals are suspended while lines change. The flag is lowered in
                        // the finally block even after an error, and the order total is then
                        // recomputed once.
                        myCommande_Client.DisableCalculTotal = true;
                        try
                        {
                            // Reads the articles associated with this merchandise article; a null
                            // result is treated as none.
                            List<Vue_Article_Article_List> Articles = ((await DataAccessService.Current.Article_ArticleDataStore.GetItemsOfArticle_MarchandiseAsync(Article))?.ToList()) ?? new List<Vue_Article_Article_List>();
                            foreach (var item in Articles)
                            {
                                // An existing child is matched first by its parent object, then by
                                // the parent's Identifiant. Each match also needs the associated
                                // article.
                                if (myCommande_Client.Detail_Commande_Clients.Any(x => x.Detail_Parent_Object == this && x.Article == item.Article_Associe))
                                {
                                    Detail_Commande_ClientItemViewModel det = myCommande_Client.Detail_Commande_Clients.FirstOrDefault(x => x.Detail_Parent_Object == this && x.Article == item.Article_Associe);

                                    // The child quantity is Quantite divided by PCB_UVC_Palette,
                                    // rounded with Math.Round to-even, then multiplied by the
                                    // association quantity. For example, 250 / 100 = 2.5 rounds to
                                    // 2, and 2 × 3 = 6. A PCB of 0 gives 0, and a null PCB divides
                                    // by 1.
                                    det.Quantite = PCB_UVC_Palette == 0 ? 0 : Math.Round(Quantite.GetValueOrDefault() / (PCB_UVC_Palette ?? 1), 0) * item.Quantite;
                                 


                                    det.Rupture = Rupture;
                                }
                                else if (myCommande_Client.Detail_Commande_Clients.Any(x => x.Detail_Parent == this.Identifiant && x.Article == item.Article_Associe))
                                {
                                    Detail_Commande_ClientItemViewModel det = myCommande_Client.Detail_Commande_Clients.FirstOrDefault(x => x.Detail_Parent == this.Identifiant && x.Article == item.Article_Associe);

                                    det.Quantite = PCB_UVC_Palette == 0 ? 0 : Math.Round(Quantite.GetValueOrDefault() / (PCB_UVC_Palette ?? 1), 0) * item.Quantite;
                              
                                    det.Rupture = Rupture;
                                }
                                else
                                {

                                    //Nouvelle ligne pour l'article enfant
                                    Detail_Commande_ClientItemViewModel detenfnew = await Generate_NewLine_FromArticle(item.Article_Associe);

                                    // The new line finishes loading, and its parent is linked,
                                    // before its article values are copied.
                                    await detenfnew.WaitUntilEndOfLoadingAsync();
                                    detenfnew.Detail_Parent_Object = this;

                                    await detenfnew.LoadValuesOfArticleAsync();
                                    detenfnew.Quantite = PCB_UVC_Palette == 0 ? 0 : Math.Round(Quantite.GetValueOrDefault() / (PCB_UVC_Palette ?? 1), 0) * item.Quantite;
                                    // A child line is priced at zero with a 100% promotion, and
                                    // its base price is the association's Prix.
                                    detenfnew.Prix_Unitaire = 0;
                                    detenfnew.Promo = 100;
                                    detenfnew.Promo_Pourcentage = true;
                                    detenfnew.Prix_Base = item.Prix;
                                    detenfnew.Rupture = Rupture;
                                    detenfnew.Bulletin_Analyse = false;
                                    detenfnew.CalculTotal();



                                    try
                                    {

                                        myCommande_Client.Detail_Commande_Clients.TryToAdd(detenfnew);
                                    }
                                    catch (Exception ex)
                                    {


                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from the lookup or from line creation are logged, and the
                            // remaining associated articles are skipped.
                            Log.ForObject(this).Error(ex).Send();
                        }
                        finally
                        {
                            myCommande_Client.DisableCalculTotal = false;

                        }
                        await this.myCommande_Client?.RecalculateTotal(null);

                    }
                }
            }

        }
        /// <summary>
        /// Recalcule les Totaux
        /// </summary>
        public async Task<string> RecalculateTotal()
        {

            // Needs an Article, a Contrat_Vente, and either some non-null discount or promotion or
            // a nonzero Prix_Base. Otherwise all totals and VAT are zeroed. The returned strings
            // are not read in this code.
            if (Article != null && Contrat_Vente != null && (Remise_Lissage != null || Remise_CPV != null || Remise_Cdg != null || Remise_Plateforme != null || Remise_Volume_Logistique != null || Promo != null || (Prix_Base != null && Prix_Base != 0)))
            {

                // Calcul des remises par rapport au prix de base
                Calcul_Prix_Unitaire_RemisesEtPromotions();



                //Recalcul TVA
                if (myCommande_Client?.Detail_Commande_Clients.Any(x => x.Identifiant != Identifiant && x.Article == Article && x.Prix_Unitaire == Prix_Unitaire) == true)
                {
                    // Another line with the same article and unit price already has its VAT
                    // worked out, so it is copied instead of looked up again; this line's own
                    // totals are then computed from its own quantities.
                    Detail_Commande_ClientItemViewModel fdfdf = myCommande_Client?.Detail_Commande_Clients.Where(x => x.Identifiant != Identifiant && x.Article == Article && x.Prix_Unitaire == Prix_Unitaire).FirstOrDefault();
                    TVA = fdfdf.TVA ?? 0;
                    TVA_Valeur = fdfdf.TVA_Valeur ?? 0;
                    CalculTotal();
                }
                else
                {
                    // With no matching sibling line, the VAT is resolved from the client's post
                    // code, the delivery year and the article.
                    await ExecuteWhenAnyForTvaArticle(Article);
                }


                return await Task.FromResult("Endfdf8");



            }
            else
            {
                Total_HT = 0;
                TVA = 0;
                Total_TVA = 0;
                Total_TTC = 0;
                TVA_Valeur = 0;

            }


            return await Task.FromResult("End");

        }
        public async Task ExecuteWhenAnyForTvaArticle(long? x)
        {
            //Récupérer le post client on crée la clé
            var lv_Post_Client = await DataAccessService.Current.Post_ClientDataStore.GetLightItemAsync(myCommande_Client?.Client?.Value?.Post_Client ?? 0, false);
            // The key is the post code's Code_String, the delivery year and the article
            // identifier, joined by dots. A missing code becomes empty, and a missing date leaves
            // an empty year part.
            var lv_key = (lv_Post_Client?.Code_String ?? "") + "." + (myCommande_Client?.Date_Livraison?.Value)?.Year + "." + (x ?? 0);
            //on trouve la TVA associé
            var lv_value = (await DataAccessService.Current.TVAsDataStore.GetLightItemFunctionAsync("GetTVAByKey", lv_key))?.Identifiant;

            if (lv_value == null)
            {
                // When no VAT matches the article, the same key is tried with 1 in place of the
                // article.
                lv_key = (lv_Post_Client?.Code_String ?? "") + "." + (myCommande_Client?.Date_Livraison?.Value)?.Year + "." + 1;
                lv_value = (await DataAccessService.Current.TVAsDataStore.GetLightItemFunctionAsync("GetTVAByKey", lv_key))?.Identifiant;

            }

            // A Valeur_TVA already on the line takes precedence over the rate found in the order's
            // VAT list. TVA still takes the identifier found by key.
            var lv_TVA = Valeur_TVA != null ? Valeur_TVA : myCommande_Client?.List_TVA?.FirstOrDefault(t => t.Identifiant == lv_value)?.Valeur_TVA;

            if (lv_TVA != null)
            {
                TVA = lv_value;
                TVA_Valeur = lv_TVA ?? 0;
            }
            else
            {
                // When no rate is found, the first VAT whose Code_TVA is "310" is used, with 0 as
                // its value if there is none.
                var lv_defaulttva = await DataAccessService.Current.TVAsDataStore.GetFirstItemAccordingToKeyAsync(t => t.Code_TVA == "310", false);
                TVA = lv_defaulttva?.Identifiant;
                TVA_Valeur = lv_defaulttva?.Valeur_TVA ?? 0;
            }


            await Task.CompletedTask;
        }
        /// <summary>
        /// Load Comments
        /// </summary>
        public async Task LoadCommentairesAsync()
        {
            // Reads the comments for the article and the client.
            IEnumerable<Vue_Commentaire_Article_List> coms = await DataAccessService.Current.Commentaire_ArticleDataStore.GetItemsWithArticle_ClientAsync(Article ?? 0, myCommande_Client?.Client?.Value?.Identifiant ?? 0);

            if (coms?.Any() == true)
            {
                // Both texts are cleared only when comments exist, so with none the current texts
                // stay.
                this.Commentaire_Preparation = string.Empty;
                this.Libelle_Complementaire = string.Empty;
                await Task.Delay(1);
                foreach (Vue_Commentaire_Article_List com in coms)
                {
                    // Preparation comments are appended to Commentaire_Preparation and the others
                    // to Libelle_Complementaire, with no separator. A one-millisecond await
                    // follows each append.
                    if (com.Preparation)
                    {
                        this.Commentaire_Preparation += com.Commentaire;
                    }
                    else
                    {
                        this.Libelle_Complementaire += com.Commentaire;
                    }
                    await Task.Delay(1);
                }
            }

        }
    }
}
