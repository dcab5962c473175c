/*
 * Cloud store for Contrat_Prestataire records that also lists the periods of one contract, fetched
 * by its numeric id rather than by an entity instance.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Contrat_PrestataireDataStoreCloud : BaseDataStoreCloud<Contrat_Prestataire, Vue_Contrat_Prestataire_List>
    {
        public Contrat_PrestataireDataStoreCloud() : base("Contrat_Prestataires", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_Periode_Contrat_Prestataire_List>> GetPeriode_Contrat_PrestataireAsync(long idcontrat_prestataire)
        {
            // The id is a non-nullable long and goes straight into the path, for example
            // "Contrat_Prestataires/7/Periodes_Contrat_Prestataire". There is no null fallback
            // here.
            return await GetListOnlyIfConnected<Vue_Periode_Contrat_Prestataire_List>($"{ApiItemName}/{idcontrat_prestataire}/Periodes_Contrat_Prestataire", this);
        }
    }
}
