/*
 * Cloud store for sales objectives that filters them by salarié, sector and year. An entity-based
 * overload unwraps the two entities into nullable ids and forwards them to the id-based overload,
 * which builds the route.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Objectif_CommerciauxDataStoreCloud : BaseDataStoreCloud<Objectif_Commerciaux, Vue_Objectif_Commerciaux_List>
    {
        public Objectif_CommerciauxDataStoreCloud() : base("Objectif_Commerciauxs", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_Objectif_Commerciaux_List>> GetItemsOfSalarieAndSecteurAsync(Salarie salarie, Secteur service, int annee)
        {
            // Null entities become null ids here, and the other overload turns those into 0.
            return await GetItemsOfSalarieAndSecteurAsync(salarie?.Identifiant, service?.Identifiant, annee);
        }

        public async Task<IEnumerable<Vue_Objectif_Commerciaux_List>> GetItemsOfSalarieAndSecteurAsync(long? salarie, long? service, int annee)
        {
            // Null ids become 0. For example, salarie 12 with service null gives
            // ".../OfSalarieAndSecteur/12/0/{annee}".
            return await GetListOnlyIfConnected<Vue_Objectif_Commerciaux_List>($"{ApiItemName}/OfSalarieAndSecteur/{salarie ?? 0}/{service ?? 0}/{annee}", this);
        }
    }
}
