/*
 * Link store between Contrat_Prestataire and Materiel_Entreprise on the NN base. It is identified
 * by those two selectors instead of a single Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Contrat_Prestataire_Materiel_EntrepriseDataStoreCloud : BaseDataStoreCloudNN<Contrat_Prestataire_Materiel_Entreprise, Vue_Contrat_Prestataire_Materiel_Entreprise_List>
    {
        public Contrat_Prestataire_Materiel_EntrepriseDataStoreCloud() : base("Contrat_Prestataire_Materiel_Entreprises", x => x.Contrat_Prestataire, x => x.Materiel_Entreprise) { }

    }
}
