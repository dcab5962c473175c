/*
 * Store for Point_Proprete_Entrepot records keyed by Identifiant, with two boolean actions and a
 * picking-check query for one point.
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
public class Point_Proprete_EntrepotDataStoreCloud : BaseDataStoreCloud<Point_Proprete_Entrepot, Vue_Point_Proprete_Entrepot_List>
{
    public Point_Proprete_EntrepotDataStoreCloud() : base("Point_Proprete_Entrepots", p => p.Identifiant)
    {

    }

    /// <summary>
    /// The route is ApiItemName/{idpoint}/WarningEntrepot, and the bool result comes from
    /// GetItemOnlyIfConnected.
    /// </summary>
    public async Task<bool> WarningEntrepotAsync(long idpoint)
    {
        return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/{idpoint}/WarningEntrepot", this);
    }

    /// <summary>
    /// Same route shape, ending in Genererlesflash instead.
    /// </summary>
    public async Task<bool> GenererlesflashAsync(long idpoint)
    {
        return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/{idpoint}/Genererlesflash", this);
    }

    /// <summary>
    /// A null item gives ApiItemName/0/Controle_Picking and is handed to the helper as the item.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Controle_Picking_List>> GetControle_PickingAsync(Point_Proprete_Entrepot item)
    {
        return await GetListOnlyIfConnectedAndItemNotNull<Vue_Controle_Picking_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Controle_Picking", item, this);
    }
}
}
