/*
 * Cloud store for company equipment. It adds two lookups by equipment id: the provider visits on
 * that equipment and the provider contracts covering it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Materiel_EntrepriseDataStoreCloud : BaseDataStoreCloud<Materiel_Entreprise, Vue_Materiel_Entreprise_List>
    {
        public Materiel_EntrepriseDataStoreCloud() : base("Materiel_Entreprises", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_Visite_Prestataire_List>> GetInterventionsAsync(long idmateriel)
        {
            // The list is called interventions here, but the route asks for visits, as in
            // "Materiel_Entreprises/5/Visites". The id goes into the path as is.
            return await GetListOnlyIfConnected<Vue_Visite_Prestataire_List>($"{ApiItemName}/{idmateriel}/Visites", this);
        }

        public async Task<IEnumerable<Vue_Contrat_Prestataire_List>> GetContratsAsync(long idmateriel)
        {
            // Same pattern as the visits lookup, with "Contrats" as the last segment.
            return await GetListOnlyIfConnected<Vue_Contrat_Prestataire_List>($"{ApiItemName}/{idmateriel}/Contrats", this);
        }

    }
}
