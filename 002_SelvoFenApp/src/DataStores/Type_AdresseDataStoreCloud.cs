/*
 * Data store for Type_Adresse records. It adds a lookup of the Adresse_Entreprise rows that carry
 * a given type.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Type_AdresseDataStoreCloud : BaseDataStoreCloud<Type_Adresse, Vue_Type_Adresse_List>
	{
		public Type_AdresseDataStoreCloud() : base("Type_Adresses", x => x.Identifiant) { }

		/// <summary>
		/// A null type sends id 0 (ApiItemName/0/Adresse_Entreprises), and the item is still passed
		/// to the helper.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Adresse_Entreprise_List>> GetAdresse_EntreprisesAsync(Type_Adresse item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Entreprise_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Adresse_Entreprises", item, this);
		}
	}
}
