/*
 * RHD client-article rows from the web API, listed either by client or by article. Both lookups go
 * through GetListOnlyIfConnected with no separate null check.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Client_Article_RHDDataStoreCloud : BaseDataStoreCloud<Client_Article_RHD, Vue_Client_Article_RHD_List>
    {
        public Client_Article_RHDDataStoreCloud() : base("Client_Article_RHDs", (x) => { return x.Identifiant; })
        {
        }

        public async Task<IEnumerable<Vue_Client_Article_RHD_List>> GetItemsOfClientAsync(long? identifiant)
        {
            // A null identifiant becomes 0, so null gives ".../Client/0". GetItemsofArticleAsync
            // does the same under "Article".
            return await GetListOnlyIfConnected<Vue_Client_Article_RHD_List>($"{ApiItemName}/Client/{identifiant ?? 0}", this);
        }

        public async Task<IEnumerable<Vue_Client_Article_RHD_List>> GetItemsofArticleAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Vue_Client_Article_RHD_List>($"{ApiItemName}/Article/{identifiant ?? 0}", this);
        }
    }
}
