/*
 * Cloud store for training domains that also lists the trainings belonging to one domain. The
 * route nests under that domain's Identifiant.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Domaine_FormationDataStoreCloud : BaseDataStoreCloud<Domaine_Formation, Vue_Domaine_Formation_List>
    {
        public Domaine_FormationDataStoreCloud() : base("Domaine_Formations", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_Formation_List>> GetFormationsAsync(Domaine_Formation item)
        {
            // A null item gives id 0 in the route, as in "Domaine_Formations/0/Formations". The
            // item is also handed to the base helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Formation_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Formations", item, this);
        }

    }
}
