/*
 * Binds Compte_Comptable and its list view to the shared cloud base, keyed by Identifiant, with no
 * calls of its own.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Compte_ComptableDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Compte_Comptable, Entities_Lists.Vue_Compte_Comptable_List>
    {
        public Compte_ComptableDataStoreCloud() : base("Compte_Comptable", x => x.Identifiant) { }
    }
}
