/*
 * Exposes Parametre_Entreprise records and reads the current parameters as the first row of the
 * view list.
 */
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Parametre_EntrepriseDataStoreCloud : BaseDataStoreCloud<Entities.Parametre_Entreprise, Entities_Lists.Vue_Parametre_Entreprise_List>
    {
        public Parametre_EntrepriseDataStoreCloud() : base("Parametre_Entreprises", p => p.Identifiant)
        {
        }

        public async Task<Entities_Lists.Vue_Parametre_Entreprise_List?> GetParametresActuelsAsync()
        {
            // A null or empty result yields null. When there are several rows, only the first one
            // returned is used.
            return (await GetViewItemsAsync(false))?.FirstOrDefault();
        }
    }
}
