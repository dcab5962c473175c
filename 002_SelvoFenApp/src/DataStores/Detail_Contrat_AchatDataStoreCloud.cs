/*
 * Extends the purchase-contract line store, which uses the three-type base (entity, list view,
 * light list view), with queries by detail id, by article, and by article plus client. Nullable
 * ids and possibly null items become a route with 0 as the id and are also passed to the NotNull
 * helpers. Plain long ids go through the connected-only helpers. The Light variants add a /Light
 * segment and read the results as Vue_Detail_Contrat_Achat_List_Light.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
	using System.Collections.Generic;
	using System.Threading.Tasks;
using System;
	using SelvoFen.Entities_Lists_Light;
	using SelvoFen.Entities_Views;

public partial class Detail_Contrat_AchatDataStoreCloud : BaseDataStoreCloud<Detail_Contrat_Achat, Vue_Detail_Contrat_Achat_List, Vue_Detail_Contrat_Achat_List_Light>
    {
        public Detail_Contrat_AchatDataStoreCloud() : base("Detail_Contrat_Achats", x => x.Identifiant)
        { }

public async Task<Vue_Qte_Detail_Contrat_Achat> GetReste_A_LivrerAsync(long? identifierDetail)
		{
            // GetValueOrDefault turns a null id into 0 for the path, while the original nullable
            // value is handed to the helper as the item to check.
            return await BaseDataStoreCloud.GetItemOnlyIfConnectedAndItemNotNull<Vue_Qte_Detail_Contrat_Achat>(ApiItemName + "/" + identifierDetail.GetValueOrDefault().ToString() + "/ResteALivrer", identifierDetail, this);
		}
public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Detail_Contrat_Achat item)
		{
            // A null item gives "/0/Detail_Commande_Fournisseurs", and the null item is passed on
            // as well.
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Commande_Fournisseurs" , item, this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Detail_Contrat_Achat item)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Detail_Contrat_Ventes" , item, this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetItemsWithArticleAsync(long identifiant_article)
		{
            // This is the broadest article query: a single id after /Article/ with no client
            // filter, returning the full list view.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Contrat_Achat_List>(ApiItemName + "/Article/" + identifiant_article.ToString(), this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetItemsWithArticleAndClientAsync(long identifiant_article, long identifiant_client)
		{
            // The route is ApiItemName/Article/{article}/{client}. For example, article 7 and
            // client 12 give "/Article/7/12".
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Contrat_Achat_List>(ApiItemName + "/Article/" + identifiant_article.ToString() + "/" + identifiant_client.ToString(), this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List_Light>> GetItemsWithArticle_LightAsync(long identifiant_article)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Contrat_Achat_List_Light>(ApiItemName + "/Article/" + identifiant_article.ToString() + "/Light", this);
		}
public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List_Light>> GetItemsWithArticle_LightAndClientAsync(long identifiant_article, long identifiant_client)
		{
            // Here /Light sits between the article and the client, as in "/Article/7/Light/12". In
            // GetItemsWithArticleAndClientAsync, by contrast, the client id follows the article
            // directly.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Detail_Contrat_Achat_List_Light>(ApiItemName + "/Article/" + identifiant_article.ToString() + "/Light/" + identifiant_client.ToString(), this);
		}

   }
}
