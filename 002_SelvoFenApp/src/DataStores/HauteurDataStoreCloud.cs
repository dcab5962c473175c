/*
 * Cloud data store for Hauteur entities with Vue_Hauteur_List rows, keyed by Identifiant. It adds
 * one route to the depot addresses of a Hauteur at ApiItemName/{id}/Adresse_Depots; a null item
 * gives id 0 and is still passed to the helper.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class HauteurDataStoreCloud : BaseDataStoreCloud<Hauteur, Vue_Hauteur_List>
    {
        public HauteurDataStoreCloud() : base("Hauteurs", x => x.Identifiant)
        {
        }
        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Hauteur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Adresse_Depots", item, this);
        }
    }
}
