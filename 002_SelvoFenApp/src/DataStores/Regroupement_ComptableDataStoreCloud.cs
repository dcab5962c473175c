/*
 * Binds Regroupement_Comptable and its list view to the shared cloud base, keyed by Identifiant,
 * adding no calls of its own.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Regroupement_ComptableDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Regroupement_Comptable, Entities_Lists.Vue_Regroupement_Comptable_List>
    {
        public Regroupement_ComptableDataStoreCloud() : base("Regroupement_Comptable", x => x.Identifiant) { }
    }
}
