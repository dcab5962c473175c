/*
 * Data store for Tarif_Transport records. Lookups keyed on one record fetch its tranches and the
 * Detail_Contrat_Vente rows that reference it through either of two slots. Filters with no record
 * parameter search tariffs by departure, arrival, validity date and franco, half-pallet or
 * carrier. They also list arrival values and currently valid tariffs. Every query is a relative
 * path concatenated onto ApiItemName and sent through a base helper.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Tarif_TransportDataStoreCloud : BaseDataStoreCloud<Tarif_Transport, Vue_Tarif_Transport_List>
	{
		public Tarif_TransportDataStoreCloud() : base("Tarif_Transports", x => x.Identifiant) { }

		public async Task<System.Collections.Generic.IEnumerable<Vue_Tarif_Transport_Tranche_List>> GetTarif_Transport_TranchesAsync(Tarif_Transport item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Tarif_Transport_Tranche_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Tarif_Transport_Tranches", item, this);
		}
		/// <summary>
		/// The trailing Tarif_Transport_1 segment selects the first of two Detail_Contrat_Vente
		/// references to a tariff. GetTarif_Transport_2Async queries the second.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Detail_Contrat_Vente_List>> GetTarif_Transport_1Async(Tarif_Transport item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Contrat_Ventes/Tarif_Transport_1", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Detail_Contrat_Vente_List>> GetTarif_Transport_2Async(Tarif_Transport item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Contrat_Ventes/Tarif_Transport_2", item, this);
		}
		/// <summary>
		/// Returns plain strings rather than view rows. There is no id in the path, so nothing is
		/// checked before the call.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<string>> GetTarif_Transport_ArriveeAsync()
		{
			return await GetListOnlyIfConnected<string>(ApiItemName + "/Tarif_Transport_Arrivee", this);
		}
		/// <summary>
		/// depart and arrivee are inserted as given, and the date goes through the URL date helper
		/// without its time part. For example, depart A, arrivee B and franco 3 give
		/// ApiItemName/A/B/3/{date}.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Tarif_Transport_List>> GetTarif_TransportWhithDepart_Arrivee_Franco_Date_ValiditeAsync(string depart, string arrivee, int franco, DateTime date_validite)
		{
			return await GetListOnlyIfConnected<Vue_Tarif_Transport_List>(ApiItemName + "/" + depart + "/" + arrivee + "/" + franco + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime(date_validite), this);
		}
		/// <summary>
		/// Three segments after ApiItemName: depart, arrivee, date. The missing franco segment is
		/// what separates this call from the franco filter.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Tarif_Transport_List>> GetTarif_Transport_Demi_PaletteWhithDepart_Arrivee_Date_ValiditeAsync(string depart, string arrivee, DateTime date_validite)
		{
			return await GetListOnlyIfConnected<Vue_Tarif_Transport_List>(ApiItemName + "/" + depart + "/" + arrivee + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime(date_validite), this);
		}
		/// <summary>
		/// Also four segments, like the franco filter. Here the date comes third and the carrier id
		/// last (ApiItemName/A/B/{date}/7), whereas the franco filter puts the number before the
		/// date.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Tarif_Transport_List>> GetTarif_TransportWhithTransporteur_Depart_Arrivee_Date_ValiditeAsync(string depart, string arrivee, DateTime date_validite,long transporteur)
		{
			return await GetListOnlyIfConnected<Vue_Tarif_Transport_List>(ApiItemName + "/" + depart + "/" + arrivee + "/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime(date_validite) + "/" + transporteur, this);
		}
		/// <summary>
		/// Fixed path with no arguments, so nothing is checked before the request.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Tarif_Transport_List>> GetViewItemsValidesAsync()
		{
			return await GetListOnlyIfConnected<Vue_Tarif_Transport_List>(ApiItemName + "/GetViewItemsValides", this);
		}
	}
}
