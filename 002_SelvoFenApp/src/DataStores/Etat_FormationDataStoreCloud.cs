/*
 * Cloud store for training states that also lists the trainings in one state. The route nests
 * under that state's Identifiant.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Etat_FormationDataStoreCloud : BaseDataStoreCloud<Etat_Formation, Vue_Etat_Formation_List>
    {
        public Etat_FormationDataStoreCloud() : base("Etat_Formations", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_Formation_List>> GetFormationsAsync(Etat_Formation item)
        {
            // A null item gives id 0, as in "Etat_Formations/0/Formations". The item itself is
            // passed along to the base helper too.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Formation_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Formations", item, this);
        }

    }
}
