/*
 * Data store for Suivi_Commercial records. It adds three related-list lookups to the inherited
 * behaviour: the salarie and contact links of one record, and the records of one Entreprise. Each
 * method builds a relative path from ApiItemName and passes it, with the source item, to the base
 * list helper.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Suivi_CommercialDataStoreCloud : BaseDataStoreCloud<Suivi_Commercial, Vue_Suivi_Commercial_List>
	{
		public Suivi_CommercialDataStoreCloud() : base("Suivi_Commercials", x => x.Identifiant) { }

		/// <summary>
		/// A null item puts 0 in the path (ApiItemName/0/Suivi_Commercial_Salaries). The item
		/// itself is also handed to the helper.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Suivi_Commercial_Salarie_List>> GetSuivi_Commercial_SalariesAsync(Suivi_Commercial item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_Salarie_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Suivi_Commercial_Salaries", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Suivi_Commercial_Contact_List>> GetSuivi_Commercial_ContactsAsync(Suivi_Commercial item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_Contact_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Suivi_Commercial_Contacts", item, this);
		}
		/// <summary>
		/// The path shape differs from the two methods above: the id follows a fixed Entreprise
		/// segment, and the key comes from an Entreprise, not a Suivi_Commercial.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Suivi_Commercial_List>> GetSuivi_CommercialOfEntrepriseAsync(Entreprise item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_List>(ApiItemName + "/Entreprise/" + (item?.Identifiant ?? 0) , item, this);
		}
	}
}
