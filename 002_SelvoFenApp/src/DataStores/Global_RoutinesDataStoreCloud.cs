/*
 * Exposes the current global routines settings as the first row of the store's list view.
 */
using System.Linq;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Global_RoutinesDataStoreCloud : BaseDataStoreCloud<Global_Routines, Vue_Global_Routines_List>
    {
        public Global_RoutinesDataStoreCloud() : base("Global_Routines", x => x.Identifiant) { }

        public async Task<Vue_Global_Routines_List> GetRoutinesActuelsAsync()
        {
            // GetViewItemsAsync is called with false. A null list or an empty list both give null.
            return (await GetViewItemsAsync(false))?.FirstOrDefault();
        }
    }
}
