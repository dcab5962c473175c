/*
 * Cloud data store for Palette_Depart records, keyed by Identifiant, with one extra query on the
 * GetPaletteMax route that returns a single list-view item. That item may be null, so callers must
 * check it.
 */
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Palette_DepartDataStoreCloud : BaseDataStoreCloud<Palette_Depart, Vue_Palette_Depart_List>
    {
        public Palette_DepartDataStoreCloud() : base("Palette_Departs", x => x.Identifiant) { }

        public async Task<Vue_Palette_Depart_List?> GetPaletteMaxAsync()
        {
            // Recherchez l'élément de vue correspondant dans l'API
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Palette_Depart_List>(ApiItemName + "/GetPaletteMax", this);
        }
    }
}
