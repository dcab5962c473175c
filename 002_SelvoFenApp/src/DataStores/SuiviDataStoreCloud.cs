/*
 * Binds the Suivi entity and its list view to the "Suivis" resource, keyed by Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class SuiviDataStoreCloud : BaseDataStoreCloud<Suivi, Vue_Suivi_List>
	{
		public SuiviDataStoreCloud() : base("Suivis", x => x.Identifiant) { }
	}
}
