/*
 * Cloud data store for Mouvement_Interne records under the resource name "Mouvement_Internes",
 * keyed on Identifiant, with only base-class operations.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Mouvement_InterneDataStoreCloud : BaseDataStoreCloud<Mouvement_Interne, Vue_Mouvement_Interne_List>
    {
        public Mouvement_InterneDataStoreCloud()
              : base("Mouvement_Internes", x => x.Identifiant)
        {
        }
    }
}
