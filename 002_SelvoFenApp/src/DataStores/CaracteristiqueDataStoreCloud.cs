/*
 * Binds the Caracteristique entity and its Vue_Caracteristique_List view to the shared cloud base,
 * keyed by Identifiant, adding no calls.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class CaracteristiqueDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Caracteristique, Entities_Lists.Vue_Caracteristique_List>
    {
        public CaracteristiqueDataStoreCloud() : base("Caracteristiques", x => x.Identifiant) { }
    }
}
