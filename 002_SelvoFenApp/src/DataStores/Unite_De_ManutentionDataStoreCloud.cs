using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Read-only store of the customers' handling units, routed under "Unite_De_Manutentions".
    /// </summary>
    public class Unite_De_ManutentionDataStoreCloud : BaseDataStoreCloudOnlyReadList<Unite_De_Manutention>
    {
        public Unite_De_ManutentionDataStoreCloud() : base("Unite_De_Manutentions")
        {
        }

        /// <summary>
        /// The handling units of one customer: the rows whose Client is the one given.
        /// </summary>
        public async Task<IEnumerable<Unite_De_Manutention>> GetItemsByCustomerAsync(long? client)
        {
            return (await GetListOnlyIfConnected<Unite_De_Manutention>(ApiItemName))?.Where(x => x.Client == client).ToList();
        }
    }
}
