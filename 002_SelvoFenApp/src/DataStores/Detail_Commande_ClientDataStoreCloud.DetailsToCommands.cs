using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public partial class Detail_Commande_ClientDataStoreCloud
    {
        /// <summary>
        /// The order's lines to pass on to the suppliers given (their identifiers, 0 for none),
        /// each with the purchase contract line it is bought under (null when it has none), e.g.
        /// "Detail_Commande_Clients/42/DetailsToCommands/3,7".
        /// </summary>
        public async Task<IEnumerable<Tuple<Vue_Detail_Commande_Client_List, Vue_Detail_Contrat_Achat_List>>> DetailsToCommands(long identifiant_commande_client, List<long> revendeurs)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Tuple<Vue_Detail_Commande_Client_List, Vue_Detail_Contrat_Achat_List>>($"{ApiItemName}/{identifiant_commande_client}/DetailsToCommands/{revendeurs?.ExplodeForUrl(x => x.ToString(), "0") ?? "0"}", this);
        }
    }
}
