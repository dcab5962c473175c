using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Data store for depot pallets, routed under "Depot_Palettes", with base CRUD only.
    /// </summary>
    public class Depot_PaletteDataStoreCloud : BaseDataStoreCloud<Depot_Palette, Vue_Depot_Palette_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>
        public Depot_PaletteDataStoreCloud()
            : base("Depot_Palettes", x => x.Identifiant)
        {
           
        }
    }
}
