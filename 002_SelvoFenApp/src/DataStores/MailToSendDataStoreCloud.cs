/*
 * Cloud data store for MailToSend entities keyed by Identifiant, adding nothing to the generic
 * base.
 */
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class MailToSendDataStoreCloud : BaseDataStoreCloud<Entities.MailToSend, Entities_Lists.Vue_MailToSend_List>
    {
			public MailToSendDataStoreCloud()
			: base("MailToSends", x => x.Identifiant) { } //NOSONAR
		

	}
}
