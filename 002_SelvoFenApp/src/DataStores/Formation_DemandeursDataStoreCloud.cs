/*
 * Store for Formation_Demandeurs records keyed by Identifiant, with list queries filtered by
 * Formation or by Salarie.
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
public class Formation_DemandeursDataStoreCloud : BaseDataStoreCloud<Formation_Demandeurs, Vue_Formation_Demandeurs_List>
{
    public Formation_DemandeursDataStoreCloud() : base("Formation_Demandeurss", p => p.Identifiant)
    {

    }

    /// <summary>
    /// A null identifiant is sent as 0, giving ApiItemName/Formation/0.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Formation_Demandeurs_List>> GetItemsOfFormationAsync(long? identifiant)
    {
        return await GetListOnlyIfConnected<Vue_Formation_Demandeurs_List>($"{ApiItemName}/Formation/{identifiant.GetValueOrDefault()}", this);
    }

    /// <summary>
    /// Same shape as the Formation query but under /Salarie/; both return
    /// Vue_Formation_Demandeurs_List rows, and null again becomes 0.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Formation_Demandeurs_List>> GetItemsofSalarieAsync(long? identifiant)
    {
        return await GetListOnlyIfConnected<Vue_Formation_Demandeurs_List>($"{ApiItemName}/Salarie/{identifiant.GetValueOrDefault()}", this);
    }
}
}
