/*
 * Binds Contaminant and its list view to the shared cloud base, keyed by Identifiant, adding no
 * calls.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class ContaminantDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Contaminant, Entities_Lists.Vue_Contaminant_List>
    {
        public ContaminantDataStoreCloud() : base("Contaminants", x => x.Identifiant) { }
    }
}
