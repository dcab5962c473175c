/*
 * Cloud data store for Client_Article records keyed by Identifiant, with two list queries that
 * fetch the rows for one client or for one article.
 */
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Client_ArticleDataStoreCloud : BaseDataStoreCloud<Entities.Client_Article, Entities_Lists.Vue_Client_Article_List>
    {
			public Client_ArticleDataStoreCloud()
			: base("Client_Articles", x => x.Identifiant) { } //NOSONAR
		

		public async Task<IEnumerable<Vue_Client_Article_List>> GetItemsOfClientAsync(System.Int64? identifiant)
		{
			// GetValueOrDefault turns a null identifiant into 0, which gives "/Client/0".
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Client_Article_List>(
						ApiItemName + "/Client/" + identifiant.GetValueOrDefault(), this); 
		}

		public async Task<IEnumerable<Vue_Client_Article_List>> GetItemsofArticleAsync(System.Int64? identifiant)
		{
			// This follows the same pattern on the "/Article/" route.
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Client_Article_List>(
						ApiItemName + "/Article/" + identifiant.GetValueOrDefault(), this); 
		}



	}
}
