/*
 * Binds Veille_Reglementaire to the "Veille_Reglementaires" route and gives BaseDataStoreCloud
 * Identifiant as its key selector.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Veille_ReglementaireDataStoreCloud : BaseDataStoreCloud<Veille_Reglementaire, Vue_Veille_Reglementaire_List>
    {
        public Veille_ReglementaireDataStoreCloud()
            : base("Veille_Reglementaires", x => x.Identifiant)
        { }
    }
}
