/*
 * Store for Rayon records under "Rayons", adding one query for the Adresse_Depot entries linked to
 * a rayon.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class RayonDataStoreCloud : BaseDataStoreCloud<Rayon, Vue_Rayon_List>
    {
        public RayonDataStoreCloud()
            : base("Rayons", (x) => x.Identifiant)
        {
        }

        /// <summary>
        /// The id segment comes from Identifiant through a cast to
        /// EntityWithoutCreationInformations, so an Identifiant of 4 gives ApiItemName +
        /// "/4/Adresse_Depots".
        /// </summary>
        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Rayon item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>(ApiItemName + "/" + (item as EntityWithoutCreationInformations)?.Identifiant + "/Adresse_Depots", item);
        }
    }
}
