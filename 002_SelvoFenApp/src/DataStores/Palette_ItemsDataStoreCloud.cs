using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Palette_Items
    /// </summary> 
    public class Palette_ItemsDataStoreCloud : BaseDataStoreCloud<Palette_Items, Vue_Palette_Items_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Palette_ItemsDataStoreCloud() : base("Palette_Itemss", x => x.Identifiant)
        {
        }

        /// <summary>
        /// Charge les éléments d'une palette
        /// </summary>
        public async Task<IEnumerable<Vue_Palette_Items_List>> GetItemsOfPaletteAsync(long idpalette)
        {
            // The pallet id is sent unchecked; a value of 0 reaches the server as "ByIdPalette/0".
            // The helper only queries while connected.
            return await GetListOnlyIfConnected<Vue_Palette_Items_List>(ApiItemName + "/ByIdPalette/" + idpalette.ToString(), this);
        }
    }

}
