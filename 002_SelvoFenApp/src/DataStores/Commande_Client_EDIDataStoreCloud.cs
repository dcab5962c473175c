/*
 * Store for Commande_Client_EDI records keyed by Identifiant, with a lookup of an order's detail
 * lines.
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
public class Commande_Client_EDIDataStoreCloud : BaseDataStoreCloud<Commande_Client_EDI, Vue_Commande_Client_EDI_List>
{
    public Commande_Client_EDIDataStoreCloud() : base("Commande_Client_EDIs", p => p.Identifiant)
    {

    }

    /// <summary>
    /// The id comes before the segment, as in ApiItemName/{id}/Detail_Commande_Client_EDI; null
    /// becomes 0 in the route, but the raw nullable is passed as the item argument.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Detail_Commande_Client_EDI_List>> GetDetailsAsync(long? commandeClient)
    {
        return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_EDI_List>($"{ApiItemName}/{commandeClient.GetValueOrDefault()}/Detail_Commande_Client_EDI", commandeClient, this);
    }
}
}
