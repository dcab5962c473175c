/*
 * Cloud data store for Ordre_Transport_Type_Palette records, keyed on Identifiant. It lists the
 * pallet-type lines of one transport order and fetches the last line for a given pallet type.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Ordre_Transport_Type_PaletteDataStoreCloud : BaseDataStoreCloud<Ordre_Transport_Type_Palette, Vue_Ordre_Transport_Type_Palette_List>
    {
        public Ordre_Transport_Type_PaletteDataStoreCloud()
              : base("Ordre_Transport_Type_Palettes", x => x.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Type_Palette_List>> GetItemsOfOrdre_TransportAsync(long idOT)
        {
            // The whole collection is requested through the single-item helper, with IEnumerable
            // as the type argument, at ApiItemName/Ordre_Transport/{idOT}.
            return await GetItemOnlyIfConnected<IEnumerable<Vue_Ordre_Transport_Type_Palette_List>>(ApiItemName + "/" + "Ordre_Transport" + "/" + idOT, this);
        }

        public async Task<Vue_Ordre_Transport_Type_Palette_List> GetItemOfType_PaletteLastAsync(long idType_Palette)
        {
            // For pallet type 4 the route is ApiItemName + "/Type_Palette/4/Last".
            return await GetItemOnlyIfConnected<Vue_Ordre_Transport_Type_Palette_List>(ApiItemName + "/" + "Type_Palette" + "/" + idType_Palette + "/" + "Last", this);
        }
    }
}
