/*
 * Store for Relance records keyed by Identifiant, with a lookup by a set of invoices.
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
public class RelanceDataStoreCloud : BaseDataStoreCloud<Relance, Vue_Relance_List>
{
    public RelanceDataStoreCloud() : base("Relances", p => p.Identifiant)
    {

    }

    /// <summary>
    /// listidfactures is inserted into the route verbatim, with no encoding or splitting done here.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Relance_List>> GetItemsOfFacturesAsync(string listidfactures)
    {
        return await GetListOnlyIfConnected<Vue_Relance_List>($"{ApiItemName}/GetItemsOfFactures/{listidfactures}", this);
    }
}
}
