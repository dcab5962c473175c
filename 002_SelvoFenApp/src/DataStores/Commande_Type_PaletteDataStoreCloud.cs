/*
 * Binds the base cloud store to the Commande_Type_Palettes resource with Identifiant as key and
 * adds no members.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Commande_Type_PaletteDataStoreCloud : BaseDataStoreCloud<Commande_Type_Palette, Vue_Commande_Type_Palette_List>
    {
        public Commande_Type_PaletteDataStoreCloud() : base("Commande_Type_Palettes", itemPrimaryKey: x => x.Identifiant)
        {

        }
    }
}
