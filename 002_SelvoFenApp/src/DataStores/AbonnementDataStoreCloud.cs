/*
 * Binds the Abonnement entity and its Vue_Abonnement_List view to the shared cloud data-store
 * base, adding no calls of its own.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class AbonnementDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Abonnement, Entities_Lists.Vue_Abonnement_List>
    {
        public AbonnementDataStoreCloud() : base("Abonnement", x => x.Identifiant) { }
    }
}
