/*
 * Store for Palette_Reservation records keyed by Identifiant, with queries that link reservations,
 * palettes, clients and articles. Each method only formats a route under ApiItemName and delegates
 * to GetListOnlyIfConnected, GetListOnlyIfConnectedAndItemNotNull or GetItemOnlyIfConnected,
 * passing this store; nothing is cached or stored here.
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
public class Palette_ReservationDataStoreCloud : BaseDataStoreCloud<Palette_Reservation, Vue_Palette_Reservation_List>
{
    public Palette_ReservationDataStoreCloud() : base("Palette_Reservations", p => p.Identifiant)
    {

    }

    /// <summary>
    /// A null item gives ApiItemName/0/Clients and is also passed to the helper as the item.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Client_List>> GetClientsAsync(Palette_Reservation item)
    {
        return await GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Clients", item, this);
    }

    public async Task<System.Collections.Generic.IEnumerable<Vue_Palette_List>> GetPalettesAsync(Palette_Reservation item)
    {
        return await GetListOnlyIfConnectedAndItemNotNull<Vue_Palette_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Palettes", item, this);
    }

    /// <summary>
    /// Palette comes first in this route, so palette 3 and client 8 give Palette/3/Client/8;
    /// GetPaletteReservationWithClientArticleAsync starts with Client instead.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Palette_Reservation_List>> GetPaletteReservationWithClientAsync(long palette, long client)
    {
        return await GetListOnlyIfConnected<Vue_Palette_Reservation_List>($"{ApiItemName}/Palette/{palette}/Client/{client}", this);
    }

    /// <summary>
    /// Returns a non-nullable double, and the client id follows a literal Client segment placed
    /// after the article id.
    /// </summary>
    public async Task<double> GetQteReserveParDautresClientsAsync(long article, long client)
    {
        return await GetItemOnlyIfConnected<double>($"{ApiItemName}/GetQteReserveParDautresClients/{article}/Client/{client}", this);
    }

    public async Task<System.Collections.Generic.IEnumerable<Entities_Views.Vue_Palette_Reservation_List_By_Palette>> GetVue_Palette_Reservation_List_By_PaletteAsync()
    {
        return await GetListOnlyIfConnected<Entities_Views.Vue_Palette_Reservation_List_By_Palette>($"{ApiItemName}/GetVue_Palette_Reservation_List_By_Palette", this);
    }

    public async Task<System.Collections.Generic.IEnumerable<Vue_Client_List>> GetClientsWithArticleAsync(long idarticle)
    {
        return await GetListOnlyIfConnected<Vue_Client_List>($"{ApiItemName}/{idarticle}/ClientsWithArticle", this);
    }

    /// <summary>
    /// Four values come before the final segment in the order article, client, depot, date, and the
    /// date is formatted without time; the result is typed as nullable.
    /// </summary>
    public async Task<double?> GetQuantiteCommandeClientWithArticleReservationExclusionClient(long idarticle, long idclient, long iddepot, DateTime dateetat)
    {
        return await GetItemOnlyIfConnected<double?>($"{ApiItemName}/{idarticle}/{idclient}/{iddepot}/{DateTimeConverter.ConvertForUrlWithoutTime(dateetat)}/QuantiteCommandeClientWithArticleReservationExclusionClient", this);
    }

    /// <summary>
    /// The route is Client/{client}/Article/{article}, the reverse of the palette-first lookup
    /// above.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Palette_Reservation_List>> GetPaletteReservationWithClientArticleAsync(long client, long article)
    {
        return await GetListOnlyIfConnected<Vue_Palette_Reservation_List>($"{ApiItemName}/Client/{client}/Article/{article}", this);
    }
}
}
