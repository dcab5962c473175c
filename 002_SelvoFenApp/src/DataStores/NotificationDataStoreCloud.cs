/*
 * Store for Notification records keyed by Identifiant, adding per-recipient reads: paging through
 * older items, fetching items after a date and counting them.
 */
using System;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using SelvoFen.Entities;
using SelvoFen.Helpers;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
public class NotificationDataStoreCloud : BaseDataStoreCloud<Notification, Vue_Notification_List>
{
    public NotificationDataStoreCloud() : base("Notifications", p => p.Identifiant)
    {

    }

    /// <summary>
    /// All three values go into the route in order, so user 5, lastId 120 and count 20 give
    /// GetMoreItemsOfDestinataire/5/120/20.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Notification_List>> GetMoreItemsOfDestinataireAsync(long idUser, long lastId, int count)
    {
        return await GetListOnlyIfConnected<Vue_Notification_List>($"{ApiItemName}/GetMoreItemsOfDestinataire/{idUser}/{lastId}/{count}", this);
    }

    /// <summary>
    /// dateLimit is formatted with ConvertForUrlWithTime, not with the date-only converter used by
    /// the avoir and reservation stores.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Notification_List>> GetNewItemsOfDestinataireAsync(long idUser, DateTime dateLimit)
    {
        return await GetListOnlyIfConnected<Vue_Notification_List>($"{ApiItemName}/GetNewItemsOfDestinataire/{idUser}/{DateTimeConverter.ConvertForUrlWithTime(dateLimit)}", this);
    }

    /// <summary>
    /// Uses the same route arguments as GetNewItemsOfDestinataireAsync and returns a nullable int
    /// from GetItemOnlyIfConnected.
    /// </summary>
    public async Task<int?> CountNewItemsOfDestinataireAsync(long idUser, DateTime dateLimit)
    {
        return await GetItemOnlyIfConnected<int?>($"{ApiItemName}/CountNewItemsOfDestinataire/{idUser}/{DateTimeConverter.ConvertForUrlWithTime(dateLimit)}", this);
    }
}
}
