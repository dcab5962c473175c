/*
 * Client-side store for invoices keyed by Identifiant, adding nothing beyond its constructor.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class FactureDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Facture, Vue_Facture_List>
    {
		public FactureDataStoreCloud() : base("Factures", x => x.Identifiant) { }
    }
}
