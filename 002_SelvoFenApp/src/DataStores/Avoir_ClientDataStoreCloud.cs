/*
 * Store for Avoir_Client records keyed by Identifiant, adding read-only queries: fixed lists
 * (Financiers, Retours), filters by date, client or RFA, the contents of one avoir, and a boolean
 * check. Each method only builds a route under ApiItemName and hands it, with this store, to a
 * base-class helper; no state is kept here.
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
public class Avoir_ClientDataStoreCloud : BaseDataStoreCloud<Avoir_Client, Vue_Avoir_Client_List>
{
    public Avoir_ClientDataStoreCloud() : base("Avoir_Clients", p => p.Identifiant)
    {

    }

    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Client_List>> GetViewItemsFinanciersAsync()
    {
        return await GetListOnlyIfConnected<Vue_Avoir_Client_List>($"{ApiItemName}/Financiers", this);
    }
    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Client_List>> GetViewItemsRetoursAsync()
    {
        return await GetListOnlyIfConnected<Vue_Avoir_Client_List>($"{ApiItemName}/Retours", this);
    }

    /// <summary>
    /// The nullable date goes straight to DateTimeConverter.ConvertForUrlWithoutTime, so that
    /// converter decides how null is written.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Client_List>> Get_Avoir_A_ReceptionnerAsync(DateTime? date)
    {
        return await GetListOnlyIfConnected<Vue_Avoir_Client_List>($"{ApiItemName}/Get_Avoir_A_Receptionner/{DateTimeConverter.ConvertForUrlWithoutTime(date)}", this);
    }
  
    /// <summary>
    /// Returns content rows rather than Vue_Avoir_Client_List; a null item yields
    /// ApiItemName/0/Avoir_Contenu_Client and is passed to the helper as the item.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Contenu_Client_List>> GetDetails_Avoir_ClientAsync(Avoir_Client item)
    {
        return await GetListOnlyIfConnectedAndItemNotNull<Vue_Avoir_Contenu_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Avoir_Contenu_Client", item, this);
    }

    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Client_List>> GetItemsofClient(long client)
    {
        return await GetListOnlyIfConnected<Vue_Avoir_Client_List>($"{ApiItemName}/GetItemsOfClient/{client}", this);
    }

    /// <summary>
    /// Unlike Get_Avoir_A_ReceptionnerAsync, the date is required here, but it is formatted the
    /// same way.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Client_List>> Get_Avoir_CreesAsync(DateTime date)
    {
        return await GetListOnlyIfConnected<Vue_Avoir_Client_List>($"{ApiItemName}/getAvoirCreesInMonth/{DateTimeConverter.ConvertForUrlWithoutTime(date)}", this);
    }

    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Client_List>> GetItemsOfRFAAsync(long rfaid)
    {
        return await GetListOnlyIfConnected<Vue_Avoir_Client_List>($"{ApiItemName}/RFA/{rfaid}", this);
    }

    /// <summary>
    /// Both ids go into the route in order, so 12 and 7 give WarningReception/12/7; the bool comes
    /// from GetItemOnlyIfConnected.
    /// </summary>
    public async Task<bool> WarningReceptionAsync(long idavoirclient, long idsalarie)
    {
        return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/WarningReception/{idavoirclient}/{idsalarie}", this);
    }
}
}
