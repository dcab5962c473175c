/*
 * Store for Article_Reservation_Ticket records keyed by Identifiant, adding a lookup of rows by
 * ticket.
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
public class Article_Reservation_TicketDataStoreCloud : BaseDataStoreCloud<Article_Reservation_Ticket, Vue_Article_Reservation_Ticket_List>
{
    public Article_Reservation_TicketDataStoreCloud() : base("Article_Reservation_Tickets", p => p.Identifiant)
    {

    }

    /// <summary>
    /// Fetches the whole sequence through GetItemOnlyIfConnected, typed as one IEnumerable item,
    /// rather than through the list helper the other stores use.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Article_Reservation_Ticket_List>> GetItemsOfTicketAsync(long idTicket)
    {
        return await GetItemOnlyIfConnected<System.Collections.Generic.IEnumerable<Vue_Article_Reservation_Ticket_List>>($"{ApiItemName}/Ticket/{idTicket}", this);
    }
}
}
