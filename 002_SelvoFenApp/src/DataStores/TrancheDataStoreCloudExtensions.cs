using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	/// <summary>
	/// Every tranche in its display shape (Detail_Commande_ClientItemViewModel picks the DLC
	/// tranche among them).
	/// </summary>
	public static class TrancheDataStoreCloudExtensions
	{
		public static Task<IEnumerable<Vue_Tranche_List>> GetEnumerableItemsAsync(this TrancheDataStoreCloud store)
		{
			return store.GetViewItemsAsync();
		}
	}
}
