using System;
using System.Threading.Tasks;
using SelvoFen.Entities;

namespace SelvoFen.App.DataStores
{
	/// <summary>
	/// A complaint read by its identifier, and saved as new or as an update.
	/// </summary>
	public static class ReclamationDataStoreCloudExtensions
	{
		public static Task<Reclamation> GetByIdAsync(this ReclamationDataStoreCloud store, long id, bool force)
		{
			return store.GetItemAsync(id, force);
		}

		public static Task<Tuple<bool, long>> AddOrUpdateItemAsync(this ReclamationDataStoreCloud store, Reclamation reclamation, bool force)
		{
			return reclamation.Identifiant == 0 ? store.AddEntityAsync(reclamation) : store.UpdateEntityAsync(reclamation);
		}
	}
}
