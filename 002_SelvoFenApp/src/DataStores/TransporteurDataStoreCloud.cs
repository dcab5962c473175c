/*
 * Data store for Transporteur records. Lookups keyed on one carrier fetch its tariffs (as view
 * rows or raw entities), pallet deposits, transport orders (all, or only unbilled ones) and the
 * Detail_Contrat_Vente rows that use it in either of two slots. It also reads an average fuel
 * index and resolves a single tariff for a route. Each query appends segments to ApiItemName and
 * goes through a base helper.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class TransporteurDataStoreCloud : BaseDataStoreCloud<Transporteur, Vue_Transporteur_List>
	{
		public TransporteurDataStoreCloud() : base("Transporteurs", x => x.Identifiant) { }

		/// <summary>
		/// The helper is asked for a non-nullable double, so although the signature allows null,
		/// this method never returns null.
		/// </summary>
		public async Task<double?> GetIndexation_Gasoil_MoyenneAsync(long transporteur)
		{
			double result = await GetItemOnlyIfConnected<double>(ApiItemName + "/" + transporteur + "/Indexation_Gasoil_Moyenne", this);
			return result;
		}

		public async Task<System.Collections.Generic.IEnumerable<Vue_Tarif_Transport_List>> GetTarif_TransportsAsync(Transporteur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Tarif_Transport_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Tarif_Transports", item, this);
		}
		/// <summary>
		/// Returns full Tarif_Transport entities rather than the Vue_Tarif_Transport_List rows of
		/// the method above.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Tarif_Transport>> GetTarif_TransportsNoViewAsync(Transporteur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Tarif_Transport>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Tarif_TransportsNoViews", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Depot_Palette_List>> GetDepot_PalettesAsync(Transporteur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Depot_Palette_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Depot_Palettes", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Ordre_Transport_List>> GetOrdre_TransportsAsync(Transporteur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Ordre_Transports", item, this);
		}

		public async Task<System.Collections.Generic.IEnumerable<Vue_Ordre_Transport_List>> GetOrdre_TransportsNonFacturesAsync(Transporteur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Ordre_TransportsNonFactures", item, this);
		}

		/// <summary>
		/// The Transporteur_1 and Transporteur_2 suffixes choose which of the two carrier
		/// references on Detail_Contrat_Vente to match.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Detail_Contrat_Vente_List>> GetTransporteur_1Async(Transporteur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Contrat_Ventes/Transporteur_1", item, this);
		}
		public async Task<System.Collections.Generic.IEnumerable<Vue_Detail_Contrat_Vente_List>> GetTransporteur_2Async(Transporteur item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Contrat_Ventes/Transporteur_2", item, this);
		}

		/// <summary>
		/// Returns one row, not a list. Every value is labelled by a literal segment:
		/// ApiItemName/{id}/Depart/A/Arrivee/B/Franco/3/Date_Validite/{date}.
		/// </summary>
		public async Task<Vue_Tarif_Transport_List> GetTarif_TransportWhithTransporteur_Depart_Arrivee_FrancoAsync(long idtransporteur, string depart, string arrivee, int franco, DateTime date_validite)
		{
			return await GetItemOnlyIfConnected<Vue_Tarif_Transport_List>(ApiItemName + "/" + idtransporteur + "/Depart/" + depart + "/Arrivee/" + arrivee + "/Franco/" + franco + "/Date_Validite/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime(date_validite), this);
		}
		/// <summary>
		/// Same as the franco lookup without the Franco segment, so the path alone tells the two
		/// requests apart.
		/// </summary>
		public async Task<Vue_Tarif_Transport_List> GetTarif_Transport_Demi_PaletteWhithTransporteur_Depart_ArriveeAsync(long idtransporteur, string depart, string arrivee, DateTime date_validite)
		{
			return await GetItemOnlyIfConnected<Vue_Tarif_Transport_List>(ApiItemName + "/" + idtransporteur + "/Depart/" + depart + "/Arrivee/" + arrivee + "/Date_Validite/" + Helpers.DateTimeConverter.ConvertForUrlWithoutTime(date_validite), this);
		}
	}
}
