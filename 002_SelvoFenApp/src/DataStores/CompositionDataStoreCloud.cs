/*
 * Binds the base cloud store to the Compositions resource with Identifiant as key and adds no
 * members.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class CompositionDataStoreCloud : BaseDataStoreCloud<Composition, Vue_Composition_List>
    {
        public CompositionDataStoreCloud()
            : base("Compositions", itemPrimaryKey: x => x.Identifiant)
        {

        }
    }
}
