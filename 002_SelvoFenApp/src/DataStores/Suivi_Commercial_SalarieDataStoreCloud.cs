/*
 * Binds Suivi_Commercial_Salarie link records to "Suivi_Commercial_Salaries" through the two-key
 * base, selecting their Suivi_Commercial and Salarie.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Suivi_Commercial_SalarieDataStoreCloud : BaseDataStoreCloudNN<Suivi_Commercial_Salarie, Vue_Suivi_Commercial_Salarie_List>
	{
		public Suivi_Commercial_SalarieDataStoreCloud() : base("Suivi_Commercial_Salaries", x => x.Suivi_Commercial, x => x.Salarie) { }
	}
}
