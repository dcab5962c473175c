/*
 * Data store for Taux_TVA records, keyed by Identifiant. It adds five lookups that list the
 * clients, suppliers, carriers, transport orders and articles tied to one rate. Each follows the
 * same pattern: ApiItemName/{id}/{collection}, sent with the source item to the base list helper.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Taux_TVADataStoreCloud : BaseDataStoreCloud<Taux_TVA, Vue_Taux_TVA_List>
	{
		public Taux_TVADataStoreCloud() : base("Taux_TVAs", x => x.Identifiant) { }

		/// <summary>
		/// A null rate sends id 0 (ApiItemName/0/Clients). The following four methods differ only
		/// in the final segment and the row type.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Client_List>> GetClientsAsync(Taux_TVA item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Clients", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Fournisseur_List>> GetFournisseursAsync(Taux_TVA item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Fournisseurs", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Transporteur_List>> GetTransporteursAsync(Taux_TVA item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Transporteur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Transporteurs", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Ordre_Transport_List>> GetOrdre_TransportsAsync(Taux_TVA item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Ordre_Transports", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Article_List>> GetArticlesAsync(Taux_TVA item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Articles", item, this);
		}
	}
}
