using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using SelvoFen.InternalEntities;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Client store for product records; every call builds a route under ApiItemName and passes
    /// itself as the last argument to the shared base helpers.
    /// </summary>
    public partial class ArticleDataStoreCloud : BaseDataStoreCloud<Article, Vue_Article_List, Vue_Article_List_Light>
    {
        /// <summary>
        /// The selector tells the base class to use Identifiant as the key of an Article.
        /// </summary>
        public ArticleDataStoreCloud() : base("Articles", x => x.Identifiant)    
        {
        }
        
        /// <summary>
        /// The three ids go into the route in this order: article, client, order. Reordering them
        /// here without changing the server route would silently query other records, since all
        /// three are plain longs.
        /// </summary>
        public async Task<DateTime?> GetMaxDatePreparation(long idArticle, long idClient, long idCommande)
            => await GetItemOnlyIfConnected<DateTime?>($"{ApiItemName}/MaxDatePreparation/{idArticle.ToString()}/{idClient.ToString()}/{idCommande.ToString()}", this);

        /// <summary>
        /// The result pairs a flag with a text. The text is whatever the server sends alongside the
        /// flag; the caller decides how to show it.
        /// </summary>
        public async Task<Tuple<bool, string>> IsGdsnable(long idArticle)
            => await GetItemOnlyIfConnected<Tuple<bool, string>>($"{ApiItemName}/IsGdsnable/{idArticle.ToString()}", this);

        /// <summary>
        /// The second segment is an order line id, not an order id, unlike GetMaxDatePreparation.
        /// </summary>
        public async Task<DateTime?> GetMaxDateReception(long idArticle, long iddetail_commande)
            => await GetItemOnlyIfConnected<DateTime?>($"{ApiItemName}/MaxDateReception/{idArticle.ToString()}/{iddetail_commande.ToString()}", this);

        /// <summary>
        /// Renvoie l'article correspondant à la référence donnée
        /// </summary>
        /// <param name="reference">Référence article</param>
        public async Task<Vue_Article_List> GetArticleByRefAsync(string reference)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/ByRef/{reference}", this);

        /// <summary>
        /// Renvoie l'article correspondant à l'EAN donnée
        /// </summary>
        /// <param name="ean">EAN</param>
        public async Task<Vue_Article_List> GetArticleByEANAsync(string ean)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/ByEAN/{ean}", this);

        /// <summary>
        /// Renvoie les articles correspondant à la nomenclature éco-emballage donnée
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List>> GetArticleByNomenclature_Eco_EmballageAsync(long idemballage)
            => await GetListOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/ByNomenclature_Eco_Emballage/{idemballage.ToString()}", this);

        /// <summary>
        /// Renvoie l'article correspondant à la référence donnée
        /// </summary>
        /// <param name="reference">Référence article</param>
        public async Task<Vue_Article_List> GetArticleByRefAndFournisseurAsync(string reference, long identifiantFournisseur)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/ByRef/{reference}/ByFournisseur/{identifiantFournisseur.ToString()}", this);

        /// <summary>
        /// Renvoie l'article correspondant au détail du contrat d'achat
        /// </summary>
        /// <param name="detail">identifiant du détail du contrat d'achat</param>
        public async Task<Vue_Article_List> GetArticleByDetailContratAchatAsync(long detail)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/ByDetailContratAchat/{detail.ToString()}", this);

        /// <summary>
        /// Renvoie l'article correspondant au détail du contrat de vente
        /// </summary>
        /// <param name="detail">identifiant du détail du contrat de vente</param>
        public async Task<Vue_Article_List> GetArticleByDetailContratVenteAsync(long detail)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/ByDetailContratVente/{detail.ToString()}", this);

        /// <summary>
        /// Renvoie l'article correspondant au détail de commande fournisseur
        /// </summary>
        /// <param name="detail">identifiant du détail de commande fournisseur</param>
        public async Task<Vue_Article_List> GetArticleByDetailCommandeFournisseurAsync(long detail)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/ByDetailCommandeFournisseur/{detail.ToString()}", this);

        /// <summary>
        /// Renvoie l'article correspondant au détail de commande client
        /// </summary>
        /// <param name="detail">identifiant du détail de commande client</param>
        public async Task<Vue_Article_List> GetArticleByDetailCommandeClientAsync(long detail)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/ByDetailCommandeClient/{detail.ToString()}", this);

        /// <summary>
        /// Renvoie les palettes disponibles pour cet article et ce dépot
        /// </summary>
        public async Task<IEnumerable<Vue_Palette_List>> GetPalettesDisponiblesAsync(long? identifiantArticle, long? identifiantDepot)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Palette_List>($"{ApiItemName}/{identifiantArticle.ToString()}/{identifiantDepot.ToString()}/PalettesDisponibles", identifiantArticle, this);
        
        /// <summary>
        /// Renvoie la liste des Vue_Budget_Article_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Budget_Article_List>> GetBudget_ArticlesAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Budget_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Budget_Articles", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Detail_Contrat_Achat_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Achats", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Adresse_Depot_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Adresse_Depots", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Bulletin_Analyse_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Bulletin_Analyse_List>> GetBulletin_AnalysesAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Bulletin_Analyse_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Bulletin_Analyses", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Plan_Controle_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Plan_Controle_List>> GetPlan_ControlesAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Plan_Controle_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Plan_Controles", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Plan_Controle_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Plan_Controle_List>> GetArticle_AnalysesAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Plan_Controle_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Plan_Controles/Article_Analyses", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Composition_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Composition_List>> GetCompositionsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Composition_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Compositions", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Article_ACV_Info_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Article_ACV_Info_List>> GetACVsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_ACV_Info_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/ACV", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Mouvement_Interne_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Mouvement_Internes", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Detail_Commande_Client_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Clients", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Detail_Commande_Fournisseur_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Fournisseurs", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Detail_Conteneur_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Conteneurs", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Detail_Contrat_Vente_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Ventes", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Detail_Facture_Client_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Clients", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Detail_Facture_Fournisseur_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Fournisseurs", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Detail_Lot_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Lots", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_FAF_Article_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_FAF_Article_List>> GetFAF_ArticlesAsync(Article item)
            => await GetFAF_ArticlesAsync(item?.Identifiant);
        
        /// <summary>
        /// Renvoie la liste des Vue_FAF_Article_List correspondants à cet article
        /// </summary>
        /// <param name="article">Identifiant de l'article</param>
        public async Task<IEnumerable<Vue_FAF_Article_List>> GetFAF_ArticlesAsync(long? article)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_FAF_Article_List>($"{ApiItemName}/{article ?? 0}/FAF_Articles", article, this);

        /// <summary>
        /// Renvoie la liste des Vue_Lot_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Lot_List>> GetLotsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Lot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Lots", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Historique_Prix_Achat_Article correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Historique_Prix_Achat_Article>> GetVue_Historique_Prix_Achat_ArticleAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Historique_Prix_Achat_Article>($"{ApiItemName}/{item?.Identifiant ?? 0}/Prix_Achats", item, this);

        /// <summary>
        /// Renvoie le dernier prix d'achat de l'article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<Vue_Historique_Prix_Achat_Article> GetVue_Last_Prix_Achat_ArticleAsync(Article item)
            => await GetItemOnlyIfConnectedAndItemNotNull<Vue_Historique_Prix_Achat_Article>($"{ApiItemName}/{item?.Identifiant ?? 0}/Prix_Achats/Last", item, this);

        /// <summary>
        /// Both departement strings go into the path as given. An empty one leaves an empty
        /// segment, so the route changes shape.
        /// </summary>
        public async Task<Vue_Analyse_Marge_Commande> GetHistoryAsync(long idarticle, string departementd, string departementa)
            => await GetItemOnlyIfConnected<Vue_Analyse_Marge_Commande>($"{ApiItemName}/History/{idarticle.ToString()}/{departementd}/{departementa}", this);

        /// <summary>
        /// Renvoie la liste des Vue_Article_Article_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Article_Article_List>> GetArticle_MarchandisesAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Article_Article/Article_Marchandises", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Article_Article_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Article_Article_List>> GetArticle_AssociesAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Article_Article/Article_Associes", item, this);

        /// <summary>
        /// Code_Article goes into the path as given, so the lookup matches the route only when the
        /// code holds no path separators.
        /// </summary>
        public async Task<Vue_Article_List> GetItemWithCode_ArticleAsync(string Code_Article)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/Code_Article/{Code_Article}", this);
            
        /// <summary>
        /// Single-item lookup by EAN13. When several products may share the code, use
        /// GetItemsWithCode_EAN13Async, whose route ends in /List.
        /// </summary>
        public async Task<Vue_Article_List> GetItemWithCode_EAN13Async(string Code_EAN13)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/Code_EAN13/{Code_EAN13}", this);
            
        /// <summary>
        /// Same code segment as the single lookup plus a trailing /List, so both routes must stay
        /// in step with the server.
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List>> GetItemsWithCode_EAN13Async(string Code_EAN13)
            => await GetListOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/Code_EAN13/{Code_EAN13}/List", this);
            
        /// <summary>
        /// The carton code and the pallet code below use separate routes. A carton code sent to the
        /// pallet route is looked up as a pallet code.
        /// </summary>
        public async Task<Vue_Article_List> GetItemWithCode_EAN14_ColisAsync(string Code_EAN14_Colis)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/Code_EAN14_Colis/{Code_EAN14_Colis}", this);
            
        /// <summary>
        /// Pallet-level counterpart of the carton lookup above; the route segment alone tells the
        /// two apart.
        /// </summary>
        public async Task<Vue_Article_List> GetItemWithCode_EAN14_PaletteAsync(string Code_EAN14_Palette)
            => await GetItemOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/Code_EAN14_Palette/{Code_EAN14_Palette}", this);

        /// <summary>
        /// Renvoie la liste des Vue_RFA_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_RFA_List>> GetRFAsAsync(Article item) 
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_RFA_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/RFA", item, this);

        /// <summary>
        /// Renvoie la liste des CPVs correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_CPV_List>> GetCPVsAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_CPV_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/CPV", item, this);

        /// <summary>
        /// Renvoie la liste des promos correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Promo_List>> GetPromosAsync(Article item)
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Promo_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Promo", item, this);

        /// <summary>
        /// Renvoie la liste des Vue_Prix_Achat_Article_List correspondants à cet article
        /// </summary>
        /// <param name="item">L'article</param>
        public async Task<IEnumerable<Vue_Prix_Achat_Article_List>> GetPrix_AchatsAsync(Article item) 
            => await GetListOnlyIfConnectedAndItemNotNull<Vue_Prix_Achat_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Prix_Achat", item, this);



        /// <summary>
        /// Renvoie la liste des articles de transport
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List>> GetItemsTransportAsync() 
            => await GetListOnlyIfConnected<Vue_Article_List>($"{ApiItemName}/AreTransport", this);

        /// <summary>
        /// Renvoie la liste des articles pour le tarif global
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List_Light>> GetItemsForTarifGlobalAsync() 
            => await GetListOnlyIfConnected<Vue_Article_List_Light>($"{ApiItemName}/ForTarifGlobal", this);
            
        /// <summary>
        /// Renvoie la liste des Vue_Article_List_Light correspondants à cet article ref ou enfant
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List_Light>> GetArticlesReferentsOuEnfantAsync(long idarticle) 
            => await GetListOnlyIfConnected<Vue_Article_List_Light>($"{ApiItemName}/GetArticlesReferentsOuEnfant/{idarticle.ToString()}", this);
            
        /// <summary>
        /// Renvoie la liste des Vue_Article_List_Light correspondants à l'article enfant de cet article ref
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List_Light>> GetArticlesEnfantsAsync(long idarticle) 
            => await GetListOnlyIfConnected<Vue_Article_List_Light>($"{ApiItemName}/GetArticlesEnfants/{idarticle.ToString()}", this);
            
        /// <summary>
        /// Renvoie l'article référent ou enfant avec la première DLUO au delà de date_depart
        /// </summary>
        public async Task<Vue_Article_List_Light> GetArticlesReferentsOuEnfantFirstDLUOAsync(long idarticle, DateTime date_depart, double quantite, long client) 
            => await GetItemOnlyIfConnected<Vue_Article_List_Light>($"{ApiItemName}/GetArticlesReferentsOuEnfantFirstDLUO/{idarticle.ToString()}/{DateTimeConverter.ConvertForUrlWithoutTime(date_depart)}/{quantite.ToString(System.Globalization.CultureInfo.InvariantCulture)}/{client.ToString()}", this);
            
        /// <summary>
        /// Sent as a POST with the payload in the body, unlike MAJFTAsync, which passes its
        /// arguments in the route.
        /// </summary>
        public async Task<bool> SendFtMAJAsync(PostData_MajFT datas)
            => await PostAsync<bool, PostData_MajFT>($"{ApiItemName}/SendFtMAJ", datas, this);

        /// <summary>
        /// Only the date part of dluo reaches the server, because the value goes through
        /// ConvertForUrlWithoutTime; two times on the same day give the same answer.
        /// </summary>
        public async Task<bool> TestDLUOAsync(long idarticle, DateTime dluo)
            => await GetItemOnlyIfConnected<bool>($"{ApiItemName}/TestDLUO/{idarticle.ToString()}/{DateTimeConverter.ConvertForUrlWithoutTime(dluo)}", this);

        /// <summary>
        /// Null comes back typed as DateTime?, so callers must handle the no-date case.
        /// </summary>
        public async Task<DateTime?> GetDLUOMaxAsync(long idarticle)
            => await GetItemOnlyIfConnected<DateTime?>($"{ApiItemName}/GetDLUOMax/{idarticle.ToString()}", this);

        /// <summary>
        /// Returns the light list type, not Vue_Article_List, even though the route names a single
        /// kind of product.
        /// </summary>
        public async Task<IEnumerable<Vue_Article_List_Light>> GetArticlesNonMarchandiseAsync()
            => await GetListOnlyIfConnected<Vue_Article_List_Light>($"{ApiItemName}/GetArticlesNonMarchandiseLight", this);

        /// <summary>
        /// The server returns one string, not a list, so any splitting into families is up to the
        /// caller.
        /// </summary>
        public async Task<string> GetFamillesofFournisseurAsync(long idfournisseur)
            => await GetItemOnlyIfConnected<string>($"{ApiItemName}/GetFamillesofFournisseur/{idfournisseur.ToString()}", this);

        /// <summary>
        /// Like GetFamillesofFournisseurAsync, this returns a single string for the supplier.
        /// </summary>
        public async Task<string> GetTypesTransportofFournisseurAsync(long idfournisseur)
            => await GetItemOnlyIfConnected<string>($"{ApiItemName}/GetTypesTransportofFournisseur/{idfournisseur.ToString()}", this);

        /// <summary>
        /// Archiving is triggered through a GET route; the bool is the server's answer for that
        /// article.
        /// </summary>
        public async Task<bool> ArchivageContratsAutoAsync(long idarticle)
            => await GetItemOnlyIfConnected<bool>($"{ApiItemName}/ArchivageContratsAuto/{idarticle.ToString()}", this);

        /// <summary>
        /// type defaults to 0 and is always sent as its own segment, so a call without it still
        /// hits the three-segment route.
        /// </summary>
        public async Task<bool> ArchivageAlerteAutoAsync(long idarticle, long salarie, int type = 0)
            => await GetItemOnlyIfConnected<bool>($"{ApiItemName}/ArchivageAlerte/{idarticle.ToString()}/{salarie.ToString()}/{type.ToString()}", this);

        /// <summary>
        /// Only the date part of dateTime is sent. The control is recorded for that day, whatever
        /// the time of day.
        /// </summary>
        public async Task<bool> SetControleEtiquetteAsync(long idarticle, DateTime dateTime)
            => await GetItemOnlyIfConnected<bool>($"{ApiItemName}/SetControleEtiquette/{idarticle.ToString()}/{DateTimeConverter.ConvertForUrlWithoutTime(dateTime)}", this);

        /// <summary>
        /// Unlike most routes here, the date comes first, then the employee, then the article. Two
        /// longs in a row means swapped ids still compile.
        /// </summary>
        public async Task<bool> MAJFTAsync(DateTime dateTime, long idsalarie, long idarticle)
            => await GetItemOnlyIfConnected<bool>($"{ApiItemName}/MAJFT/{DateTimeConverter.ConvertForUrlWithoutTime(dateTime)}/{idsalarie.ToString()}/{idarticle.ToString()}", this);

        /// <summary>
        /// The article id comes before the action name here, the reverse of most action routes in
        /// this class.
        /// </summary>
        public async Task<IEnumerable<Article_FT_Version>> GetVersions_FTAsync(long idarticle)
            => await GetListOnlyIfConnected<Article_FT_Version>($"{ApiItemName}/{idarticle.ToString()}/GetVersions_FT", this);

        /// <summary>
        /// The year goes into the path as a plain integer, and the result is a list of ids, not
        /// product records.
        /// </summary>
        public async Task<IEnumerable<long>> GetReferencesSansPickingAsync(int annee)
            => await GetListOnlyIfConnected<long>($"{ApiItemName}/{annee.ToString()}/GetReferencesSansPicking", this);

        /// <summary>
        /// Same argument order as MAJFTAsync: date, employee, then article. Only the date part of
        /// dateTime is sent.
        /// </summary>
        public async Task<bool> GenerationModulesEtiquettesAsync(DateTime dateTime, long idsalarie, long idarticle)
            => await GetItemOnlyIfConnected<bool>($"{ApiItemName}/GenerationModulesEtiquettes/{DateTimeConverter.ConvertForUrlWithoutTime(dateTime)}/{idsalarie.ToString()}/{idarticle.ToString()}", this);

        /// <summary>
        /// The sum is returned as a double for the article on the given day, with the time part
        /// dropped. A value of 0 cannot be told apart from a server default.
        /// </summary>
        public async Task<double> GetSommeREPArticleAsync(long idarticle, DateTime dateTime)
            => await GetItemOnlyIfConnected<double>($"{ApiItemName}/GetSommeREPArticle/{idarticle.ToString()}/{DateTimeConverter.ConvertForUrlWithoutTime(dateTime)}", this);

        /// <summary>
        /// Posted with a body, like SendFtMAJAsync. The bool is the server's reply for the whole
        /// batch in datas.
        /// </summary>
        public async Task<bool> GDSNSendArticlesAsync(PostData_GDSN datas)
            => await PostAsync<bool,PostData_GDSN>($"{ApiItemName}/GDSNSendArticles", datas, this);

        /// <summary>
        /// The article comes before the depot in the route. Both are longs, so swapped arguments
        /// still compile.
        /// </summary>
        public async Task<bool> WarningPalettesBloqueeAsync(long idarticle, long iddepot)
            => await GetItemOnlyIfConnected<bool>($"{ApiItemName}/WarningPalettesBloquee/{idarticle.ToString()}/{iddepot.ToString()}", this);

        /// <summary>
        /// Takes the article only, with no depot or date, unlike WarningPalettesBloqueeAsync.
        /// </summary>
        public async Task<bool> WarningRetourEnDateReceptionAsync(long idarticle)
            => await GetItemOnlyIfConnected<bool>($"{ApiItemName}/WarningRetourEnDateReception/{idarticle.ToString()}", this);

        /// <summary>
        /// Only the calendar day of date is sent. The result is a list of article ids, possibly
        /// empty.
        /// </summary>
        public async Task<IEnumerable<long>> GetIdArticleSansPrixADateAsync(DateTime date)
            => await GetListOnlyIfConnected<long>($"{ApiItemName}/GetIdArticleSansPrixADate/{DateTimeConverter.ConvertForUrlWithoutTime(date)}", this);
    }
}
