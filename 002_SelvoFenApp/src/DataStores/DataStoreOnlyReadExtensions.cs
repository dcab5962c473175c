using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
	/// <summary>
	/// GetItemsAsync(force, isFromSearch): the rows in their list view shape (the second flag changes nothing here).
	/// </summary>
	public static class DataStoreOnlyReadExtensions
	{
		public static Task<IEnumerable<ViewOfT>> GetItemsAsync<T, ViewOfT>(this IDataStoreOnlyRead<T, ViewOfT> store, bool force, bool isFromSearch) where ViewOfT : T
		{
			return store.GetViewItemsAsync(force);
		}
	}
}
