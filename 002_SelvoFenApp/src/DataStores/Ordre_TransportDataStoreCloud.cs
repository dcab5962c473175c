/*
 * Cloud data store for Ordre_Transport records, keyed on Identifiant. It reads an order's linked
 * collections, finds orders by client or supplier order id or by date, and triggers server-side
 * actions whose boolean results are returned directly. Every call only composes a route from
 * ApiItemName and its arguments, then delegates to one of the base helpers, passing this store.
 * Entity-based calls also pass the item or id, while id-only calls go through
 * GetItemOnlyIfConnected. No state is shared between the methods beyond what the base class holds.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Ordre_TransportDataStoreCloud : BaseDataStoreCloud<Ordre_Transport, Vue_Ordre_Transport_List>
    {
        public Ordre_TransportDataStoreCloud()
              : base("Ordre_Transports", x => x.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Type_Palette_List>> GetOrdre_Transport_Type_PalettesAsync(Ordre_Transport item)
        {
            // Same route pattern as the other child-collection getters:
            // ApiItemName/{Identifiant}/Ordre_Transport_Type_Palettes.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Type_Palette_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Ordre_Transport_Type_Palettes", item, this);
        }

        public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommande_ClientsAsync(Ordre_Transport item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Client_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Commande_Clients", item, this);
        }

        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseursAsync(Ordre_Transport item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Commande_Fournisseurs", item, this);
        }

        public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_Transport_List>> GetDetail_Facture_Fournisseur_Transports(Ordre_Transport item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_Transport_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Detail_Facture_Fournisseur_Transports", item, this);
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetOrdre_Transport_ContenusAsync(Ordre_Transport item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Contenu_List>(ApiItemName + "/" + item?.Identifiant + "/" + "Ordre_Transport_Contenus", item, this);
        }

        public async Task<Vue_Ordre_Transport_List> Get_Ordre_Transport_WithCommande_ClientAsync(long commande_client)
        {
            // The client order id is written as a plain decimal segment, so 1200 gives ApiItemName
            // + "/Get_Ordre_Transport_WithCommande_Client/1200".
            return await GetItemOnlyIfConnected<Vue_Ordre_Transport_List>(ApiItemName + "/Get_Ordre_Transport_WithCommande_Client/" + commande_client.ToString(), this);
        }

        public async Task<Vue_Ordre_Transport_List> Get_Ordre_Transport_WithCommande_FournisseurAsync(long commande_fournisseur)
        {
            return await GetItemOnlyIfConnected<Vue_Ordre_Transport_List>(ApiItemName + "/Get_Ordre_Transport_WithCommande_Fournisseur/" + commande_fournisseur.ToString(), this);
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_List>> Get_Ordre_Transport_ByMoisAsync(DateTime date)
        {
            // Only the date part is sent, formatted by DateTimeConverter.ConvertForUrlWithoutTime,
            // so two calls on the same day with different times request the same route.
            return await GetListOnlyIfConnected<Vue_Ordre_Transport_List>(ApiItemName + "/getOTCrees/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
        }

        public async Task<bool> SendCommandeAsync(Ordre_Transport item, long userconnected, int mode, bool impression = true)
        {
            // Worked example: Identifiant 42, user 7, mode 1 and the default impression give
            // ApiItemName + "/SendCommande/42/7/1/True", since a bool concatenates as "True" or
            // "False".
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/" + "SendCommande" + "/" + item?.Identifiant + "/" + userconnected + "/" + mode + "/" + impression, item, this);
        }

        public async Task<bool> SendCommandeCorrigeAsync(long? OrdreTransportId, int mode, int type_modif = 0)
        {
            // The nullable id is passed where the other methods pass the entity. When it is null,
            // the route gets an empty segment, e.g. "SendCommandeCorrige//2/0" for mode 2 and the
            // default type_modif 0.
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/" + "SendCommandeCorrige" + "/" + OrdreTransportId + "/" + mode + "/" + type_modif, OrdreTransportId, this);
        }

        public async Task<bool> MajOTWithCommandeClientAsync(long identifiantcommandeclient)
        {
            // Takes a client order id rather than a transport order; the route is
            // ApiItemName/MAJOTWithCommandeClient/{id}.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/" + "MAJOTWithCommandeClient" + "/" + identifiantcommandeclient, this);
        }

        public async Task<bool> MajOTWithCommandeFournisseurAsync(long identifiantcommandefournisseur)
        {
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/" + "MAJOTWithCommandeFournisseur" + "/" + identifiantcommandefournisseur, this);
        }

        public async Task<bool> PrintOTCorrigeAsync(Ordre_Transport item, int mode, long utilisateur)
        {
            // Segment order is identifier, then mode, then user. This differs from
            // SendCommandeAsync, where the user comes before the mode.
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/" + "PrintOTCorrige" + "/" + item?.Identifiant + "/" + mode + "/" + utilisateur, item, this);
        }

        public async Task<bool> WarningTransporteurDeleteAsync(long identifiantOT)
        {
            // Takes only the order id, so no item is handed to the helper, unlike the entity-based
            // calls.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/" + "WarningTransporteurDelete" + "/" + identifiantOT, this);
        }

    }
}
