/*
 * Binds Visite_Prestataire and its list view to the base cloud store by Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Visite_PrestataireDataStoreCloud : BaseDataStoreCloud<Visite_Prestataire, Vue_Visite_Prestataire_List>
    {
        public Visite_PrestataireDataStoreCloud() : base("Visite_Prestataires", x => x.Identifiant) { }

    }
}
