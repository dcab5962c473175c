/*
 * Reads one TDB_Direction view for a chosen day through the no-table cloud base, which takes only
 * a resource name.
 */
using SelvoFen.Entities;
using System.Threading.Tasks;
using SelvoFen.Entities_Views;
using System;
using System.Threading.Tasks;
using SelvoFen.Helpers;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class TDB_DirectionDataStoreCloud : BaseDataStoreCloudNoTable<SelvoFen.Entities_Views.TDB_Direction>
    {
        public TDB_DirectionDataStoreCloud() : base("TDB_Directions") { }

        /// <summary>
        /// A null date falls back to DateTime.Now, the device's local time.
        /// DateTimeConverter.ConvertForUrlWithoutTime then turns the date into the path segment.
        /// </summary>
        public async Task<SelvoFen.Entities_Views.TDB_Direction> GetItemWithDate(DateTime? date=null)
        {
            return await GetItemOnlyIfConnected<Entities_Views.TDB_Direction>($"{ApiItemName}/GetItemWithDate/{DateTimeConverter.ConvertForUrlWithoutTime(date ?? DateTime.Now)}",this);
        }
    }
}
