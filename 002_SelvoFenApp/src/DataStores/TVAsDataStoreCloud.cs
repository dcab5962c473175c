using System;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	/// <summary>
	/// VAT rates: one read through a server function with its key, or the first one matching a
	/// condition.
	/// </summary>
	public class TVAsDataStoreCloud : BaseDataStoreCloud<TVA, Vue_TVA_List>
	{
		public TVAsDataStoreCloud() : base("TVAs", x => x.Identifiant) { }

		public async Task<Vue_TVA_List> GetLightItemFunctionAsync(string fonction, string cle)
		{
			return await GetItemOnlyIfConnected<Vue_TVA_List>(ApiItemName + "/" + fonction + "/" + cle, this);
		}

		public async Task<Vue_TVA_List> GetFirstItemAccordingToKeyAsync(Func<TVA, bool> condition, bool force)
		{
			return (await GetViewItemsAsync(force))?.FirstOrDefault(x => condition(x));
		}
	}

	/// <summary>
	/// Postal codes of clients' deliveries.
	/// </summary>
	public class Post_ClientDataStoreCloud : BaseDataStoreCloud<Post_Client, Post_Client>
	{
		public Post_ClientDataStoreCloud() : base("Post_Clients", x => x.Identifiant) { }

		public Task<Post_Client> GetLightItemAsync(long id, bool force)
		{
			return GetItemAsync(id, force);
		}
	}
}
