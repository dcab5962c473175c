using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Mvvm.Utilities.Generic
{
    /// <summary>
    /// Look-ups the edit screens share through 'using static'.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The transport rates that can be applied (one per pallet count), as the transport rate
        /// store lists them.
        /// </summary>
        public static async Task<IEnumerable<Vue_Tarif_Transport_List>> GetAvailableCout_Transport()
        {
            return await DataAccessService.Current.Tarif_TransportDataStore.GetViewItemsAsync();
        }
    }
}
