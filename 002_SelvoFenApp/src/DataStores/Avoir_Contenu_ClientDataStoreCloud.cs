/*
 * Store for Avoir_Contenu_Client records keyed by Identifiant, with two child lookups addressed as
 * ApiItemName/{id}/Palettes and ApiItemName/{id}/Lots.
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
public class Avoir_Contenu_ClientDataStoreCloud : BaseDataStoreCloud<Avoir_Contenu_Client, Vue_Avoir_Contenu_Client_List>
{
    public Avoir_Contenu_ClientDataStoreCloud() : base("Avoir_Contenu_Clients", p => p.Identifiant)
    {

    }

    /// <summary>
    /// Returns the light palette view from Entities_Lists_Light, not the full Vue_Palette_List used
    /// by Palette_ReservationDataStoreCloud.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>> GetPalettesAsync(long identifiant_contenu)
    {
        return await GetListOnlyIfConnected<Entities_Lists_Light.Vue_Palette_List_Light>($"{ApiItemName}/{identifiant_contenu}/Palettes", this);
    }

    /// <summary>
    /// The id is a plain long, so there is no null mapping; 0 is sent as is.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Lot_List>> GetLotsAsync(long identifiant_detail)
    {
        return await GetListOnlyIfConnected<Vue_Lot_List>($"{ApiItemName}/{identifiant_detail}/Lots", this);
    }
}
}
