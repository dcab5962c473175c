/*
 * Cloud store for Point_De_Terme on the "Point_De_Termes" route, keyed by Identifiant, with one
 * query for the terms of a given option.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{

    public class Point_De_TermeDataStoreCloud : BaseDataStoreCloud<Point_De_Terme, Vue_Point_De_Terme_List>
    {
        public Point_De_TermeDataStoreCloud() : base("Point_De_Termes", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Point_De_Terme_List>> GetItemsOfOptionAsync(long idOption)
        {
            // Fetches the whole collection through the item helper typed as IEnumerable, not
            // through the list helper.
            return await GetItemOnlyIfConnected<IEnumerable<Vue_Point_De_Terme_List>>(ApiItemName + "/Option/" + idOption.ToString(), this);

        }
    }
}
