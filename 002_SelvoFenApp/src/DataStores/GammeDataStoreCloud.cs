/*
 * Cloud data store for Gamme entities with Vue_Gamme_List rows, registered with the base under
 * "Gammes" and keyed by Identifiant. It adds one route that lists articles at
 * ApiItemName/{id}/Articles, using id 0 when the item is null.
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
    public class GammeDataStoreCloud : BaseDataStoreCloud<Gamme, Vue_Gamme_List>
    {
        public GammeDataStoreCloud() : base("Gammes", x => x.Identifiant)
        {
        }
        public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Gamme item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Articles", item, this);
        }
    }
}
