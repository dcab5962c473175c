using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Calls the customer order screen makes on the lines when it builds the supplier orders of an
    /// order (AnalyseAndSendR29): the lines of an order, kept until they are asked with force or
    /// the cache is reset, and the mark that a line went into a supplier order.
    /// </summary>
    public partial class Detail_Commande_ClientDataStoreCloud
    {
        private readonly ConcurrentDictionary<long, List<Vue_Detail_Commande_Client_List>> linesOfOrder = new ConcurrentDictionary<long, List<Vue_Detail_Commande_Client_List>>();
        private bool resetCacheNextTime;

        /// <summary>
        /// The lines of the customer order (its master). A null order has no lines.
        /// </summary>
        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetItemsFromMasterAsync(long? commande_Client, bool force = false)
        {
            if (commande_Client == null)
                return new List<Vue_Detail_Commande_Client_List>();

            if (resetCacheNextTime)
            {
                linesOfOrder.Clear();
                resetCacheNextTime = false;
            }

            if (!force && linesOfOrder.TryGetValue(commande_Client.Value, out var kept))
                return kept;

            var lines = (await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(commande_Client).ConfigureAwait(false))?.ToList() ?? new List<Vue_Detail_Commande_Client_List>();
            linesOfOrder[commande_Client.Value] = lines;
            return lines;
        }

        /// <summary>
        /// The lines kept by GetItemsFromMasterAsync are dropped at its next call, so they are read
        /// again (after a supplier order changed them).
        /// </summary>
        public void ResetCacheNextTime()
        {
            resetCacheNextTime = true;
        }

        /// <summary>
        /// The server marks the line as put in a supplier order for the customer order; false when
        /// that fails.
        /// </summary>
        public async Task<bool> Update_Commande_Entreprise(long detail_Commande_Client, long commande_Client)
        {
            return await PutAsync<bool, long>($"{ApiItemName}/{detail_Commande_Client}/Update_Commande_Entreprise", commande_Client, this).ConfigureAwait(false);
        }
    }
}
