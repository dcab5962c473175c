/*
 * Store for Avoir_Contenu_Fournisseur records keyed by Identifiant, with two lookups by invoice
 * detail that differ only in their route segment.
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
public class Avoir_Contenu_FournisseurDataStoreCloud : BaseDataStoreCloud<Avoir_Contenu_Fournisseur, Vue_Avoir_Contenu_Fournisseur_List>
{
    public Avoir_Contenu_FournisseurDataStoreCloud() : base("Avoir_Contenu_Fournisseurs", p => p.Identifiant)
    {

    }

    /// <summary>
    /// The route is ApiItemName/OfDetail_Facture/{detail_facture}, so 42 gives
    /// .../OfDetail_Facture/42.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Contenu_Fournisseur_List>> GetItemsOfDetailFactureAsync(long detail_facture)
    {
        return await GetListOnlyIfConnected<Vue_Avoir_Contenu_Fournisseur_List>($"{ApiItemName}/OfDetail_Facture/{detail_facture}", this);
    }

    /// <summary>
    /// Takes the same kind of id but queries OfDetail_Facture_Transport, so callers must pick the
    /// method that matches the detail they hold.
    /// </summary>
    public async Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Contenu_Fournisseur_List>> GetItemsOfDetailFactureTransportAsync(long detail_facture)
    {
        return await GetListOnlyIfConnected<Vue_Avoir_Contenu_Fournisseur_List>($"{ApiItemName}/OfDetail_Facture_Transport/{detail_facture}", this);
    }
}
}
