/*
 * Gives access to Particularite_Conditionnement records and lists the Vue_Article_List rows linked
 * to one record.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Particularite_ConditionnementDataStoreCloud : BaseDataStoreCloud<Entities.Particularite_Conditionnement, Entities_Lists.Vue_Particularite_Conditionnement_List>
    {
        public Particularite_ConditionnementDataStoreCloud() : base("Particularite_Conditionnements", p => p.Identifiant)
        {
        }

        public async Task<IEnumerable<Entities_Lists.Vue_Article_List>?> GetArticlesAsync(Entities.Particularite_Conditionnement item)
        {
            // A null item still builds a route, with id 0 (.../0/Articles). The item itself is
            // also passed to the helper as its item argument.
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Article_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Articles", item, this);
        }
    }
}
