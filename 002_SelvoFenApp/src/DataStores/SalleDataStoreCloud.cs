/*
 * Cloud store for Salle records, keyed by Identifiant under "Salles". It adds one read of the
 * Adresse_Depot rows linked to a given room.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class SalleDataStoreCloud : BaseDataStoreCloud<Salle, Vue_Salle_List>
    {
        public SalleDataStoreCloud() : base("Salles", x => x.Identifiant) { }

        /// <summary>
        /// Path is ApiItemName/{Identifiant}/Adresse_Depots; a null Salle yields 0 in the path, and
        /// the null item is still passed to the helper.
        /// </summary>
        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Salle item) => await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Adresse_Depots", item, this);
    }
}
