using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public partial class LotDataStoreCloud
    {
        /// <summary>
        /// The lots (list rows) of one customer: the "Lots/List" rows whose Client is the one given.
        /// </summary>
        public async Task<IEnumerable<Vue_Lot_List>> GetItemsByClientIdAsync(long? client)
        {
            return (await GetListOnlyIfConnected<Vue_Lot_List>(ApiItemName + "/List"))?.Where(x => x.Client == client).ToList();
        }
    }
}
