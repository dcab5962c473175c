using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;

namespace SelvoFen.App.DataStores
{
	/// <summary>
	/// Stored settings; a value is read by its key and converted to the type asked.
	/// </summary>
	public class ParametreDataStoreCloud : BaseDataStoreCloud<Parametre, Parametre>
	{
		public ParametreDataStoreCloud() : base("Parametres", x => x.Identifiant) { }

		/// <summary>
		/// The stored value of the key, or defaultValue when the key is not stored.
		/// </summary>
		public async Task<T> GetValueAsync<T>(string key, T defaultValue)
		{
			var parametre = (await GetItemsAsync())?.FirstOrDefault(x => x.Cle == key);
			if (parametre?.Valeur == null)
				return defaultValue;
			return (T)Convert.ChangeType(parametre.Valeur, typeof(T), CultureInfo.InvariantCulture);
		}
	}
}
