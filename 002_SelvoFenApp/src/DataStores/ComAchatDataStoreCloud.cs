/*
 * Cloud store for ComAchat records under the "ComAchats" API name. It adds two child-list lookups
 * whose routes sit under one ComAchat's Identifiant, one for linked salariés and one for contents.
 * Both hand the parent item to the base helper along with the route.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class ComAchatDataStoreCloud : BaseDataStoreCloud<ComAchat, Vue_ComAchat_List>
    {
        public ComAchatDataStoreCloud() : base("ComAchats", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_ComAchat_Salarie_List>> GetComAchat_SalariesAsync(ComAchat item)
        {
            // A null item still gives a well-formed route with id 0, such as
            // "ComAchats/0/ComAchat_Salaries". The item itself is also passed to the base helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_ComAchat_Salarie_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/ComAchat_Salaries", item, this);
        }

        public async Task<IEnumerable<Vue_ComAchat_Contenu_List>> GetComAchat_ContenusAsync(ComAchat item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_ComAchat_Contenu_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/ComAchat_Contenus", item, this);
        }

    }
}
