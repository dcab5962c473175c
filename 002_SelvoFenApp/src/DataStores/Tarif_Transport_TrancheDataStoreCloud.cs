/*
 * Binds Tarif_Transport_Tranche rows to "Tarif_Transport_Tranches", keyed by Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Tarif_Transport_TrancheDataStoreCloud : BaseDataStoreCloud<Tarif_Transport_Tranche, Vue_Tarif_Transport_Tranche_List>
	{
		public Tarif_Transport_TrancheDataStoreCloud() : base("Tarif_Transport_Tranches", x => x.Identifiant) { }
	}
}
