using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public partial class Detail_Contrat_AchatDataStoreCloud
    {
        /// <summary>
        /// The purchase contract lines a customer order line can be bought on when it is matched
        /// with the purchase contract line given (its master): that line, read again with force.
        /// None for a null or unknown line.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetItemsFromMasterAsync(long? detail_Contrat_Achat, bool force = false)
        {
            var lines = new List<Vue_Detail_Contrat_Achat_List>();
            var line = await GetViewItemAsync(detail_Contrat_Achat, force).ConfigureAwait(false);
            if (line != null)
                lines.Add(line);
            return lines;
        }
    }
}
