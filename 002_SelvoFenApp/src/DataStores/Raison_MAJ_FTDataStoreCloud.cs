/*
 * Store for Raison_MAJ_FT records under the resource name "Raison_MAJ_FTs", with a selector that
 * reads each record's Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Raison_MAJ_FTDataStoreCloud : BaseDataStoreCloud<Raison_MAJ_FT, Vue_Raison_MAJ_FT_List>
    {
        public Raison_MAJ_FTDataStoreCloud()
            : base("Raison_MAJ_FTs", (x) => x.Identifiant)
        {
        }
    }
}
