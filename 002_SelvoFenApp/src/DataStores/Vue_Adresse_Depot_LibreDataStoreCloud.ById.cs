using System.Threading.Tasks;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    public partial class Vue_Adresse_Depot_LibreDataStoreCloud
    {
        /// <summary>
        /// The free address of that identifier, null when the address is not free (or offline);
        /// the route is "Vue_Adresse_Depot_Libre/{id}".
        /// </summary>
        public async Task<Vue_Adresse_Depot_Libre> GetViewItemByIdentifiantAsync(long id)
        {
            return await GetItemOnlyIfConnected<Vue_Adresse_Depot_Libre>(ApiItemName + "/" + id, this);
        }
    }
}
