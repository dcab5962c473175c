/*
 * Binds Veille_Reglementaire_Famille to the "Veille_Reglementaire_Familles" route and gives
 * BaseDataStoreCloudNN the Veille_Reglementaire and Famille selectors.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Veille_Reglementaire_FamilleDataStoreCloud : BaseDataStoreCloudNN<Veille_Reglementaire_Famille, Vue_Veille_Reglementaire_Famille_List>
    {
        public Veille_Reglementaire_FamilleDataStoreCloud()
            : base("Veille_Reglementaire_Familles", x => x.Veille_Reglementaire, x => x.Famille)
        { }
    }
}
