/*
 * Binds Periode_Contrat_Prestataire and its list view to the base cloud store by Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Periode_Contrat_PrestataireDataStoreCloud : BaseDataStoreCloud<Periode_Contrat_Prestataire, Vue_Periode_Contrat_Prestataire_List>
    {
        public Periode_Contrat_PrestataireDataStoreCloud() : base("Periode_Contrat_Prestataires", x => x.Identifiant) { }

    }
}
