/*
 * Binds Suivi_Commercial_Contact link records to "Suivi_Commercial_Contacts" through the two-key
 * base, selecting their Suivi_Commercial and Contact.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Suivi_Commercial_ContactDataStoreCloud : BaseDataStoreCloudNN<Suivi_Commercial_Contact, Vue_Suivi_Commercial_Contact_List>
	{
		public Suivi_Commercial_ContactDataStoreCloud() : base("Suivi_Commercial_Contacts", x => x.Suivi_Commercial, x => x.Contact) { }
	}
}
