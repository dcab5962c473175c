/*
 * Client-order data store that turns each call into one REST route and passes it to the base
 * class's list or item helpers. Routes start from ApiItemName and carry ids, dates and flags as
 * path segments. Methods that take an order object send its Identifiant, or 0 when the object is
 * null, and pass the object or id to the ...AndItemNotNull helpers for their own check. Dates go
 * through DateTimeConverter.ConvertForUrlWithoutTime. No fields are declared here; each method
 * builds its route and awaits one helper call.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;

#endregion

namespace SelvoFen.App.DataStores
{
    public partial class Commande_ClientDataStoreCloud : BaseDataStoreCloud<Commande_Client, Vue_Commande_Client_List, Vue_Commande_Client_List_Light>
    {
        #region Constructors
        /// <summary>
        /// Passes the name "Commande_Clients" and a selector reading Identifiant to the base class,
        /// which works with the full, list-view and light-view types named in the generic
        /// arguments.
        /// </summary>
        public Commande_ClientDataStoreCloud()
            : base("Commande_Clients", (x) => x.Identifiant)
        {

        }
        #endregion

        #region Methods

        public async Task<IEnumerable<Calendrier_Preparation>> GetCalendrierAsync(long? depot)
        {

            // A null depot becomes 0 through GetValueOrDefault, so the route ends in
            // "/Calendrier/0".
            return await GetListOnlyIfConnected<Calendrier_Preparation>(ApiItemName + "/Calendrier/" + depot.GetValueOrDefault());
        }


        public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommande_AvoiriseAsync()
        {

            return await GetListOnlyIfConnected<Vue_Commande_Client_List>(ApiItemName + "/Commande_Avoirise");
        }

        public async Task<IEnumerable<Vue_Commande_Type_Palette_List>> GetCommande_Type_PalettesAsync(Commande item)
        {

            // The parameter is a Commande, not a Commande_Client. A null item still builds the
            // route with id 0, and the item itself goes to the helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Type_Palette_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Commande_Type_Palettes", item);
        }
        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetails_Commande_ClientAsync(Commande_Client item)
        {

            // Forwards the nullable id, so a null item reaches the overload below as a null id
            // rather than 0.
            return await GetDetails_Commande_ClientAsync(item?.Identifiant);
        }
        public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetails_Commande_ClientAsync(long? commandeClient)
        {

            // The path uses 0 for a null id, while the raw nullable id goes to the helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>(ApiItemName + "/" + commandeClient.GetValueOrDefault() + "/Detail_Commande_Client", commandeClient);
        }

        public async Task<IEnumerable<Vue_Bulletin_Analyse_List>> GetBulletin_AnalysesAsync(Commande_Client item)
        {

            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Bulletin_Analyse_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Bulletin_Analyses", item);
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetOrdre_Transport_ContenusAsync(Commande_Client item)
        {

            // A null item is turned into 0 here, not null, before calling the long overload.
            return await GetOrdre_Transport_ContenusAsync(item?.Identifiant ?? 0);


        }
        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetOrdre_Transport_ContenusAsync(long item)
        {

            // The id is cast to long? to fit the helper's parameter. Since it starts as a
            // non-nullable long, the value passed is never null, even when it is 0.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Ordre_Transport_Contenu_List>(ApiItemName + "/" + item + "/Ordre_Transport_Contenus", (long?)item);


        }

        public async Task<IEnumerable<Vue_Preparation_Contenu_List>> GetPreparation_ContenusAsync(Commande_Client item)
        {

            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Preparation_Contenu_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Preparation_Contenus", item);
        }

        public async Task<IEnumerable<Vue_Commande_Client_List>> Get_Commande_A_PreparerAsync(DateTime? date)
        {

            // Returns full list rows; the Light variant below hits a separate route for the light
            // projection.
            return await GetListOnlyIfConnected<Vue_Commande_Client_List>(ApiItemName + "/Get_Commande_A_Preparer/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }
        public async Task<IEnumerable<Vue_Commande_Client_List_Light>> Get_Commande_A_PreparerLightAsync(DateTime? date)
        {

            return await GetListOnlyIfConnected<Vue_Commande_Client_List_Light>(ApiItemName + "/Get_Commande_A_PreparerLight/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }
        public async Task<Vue_Commande_Client_List> Get_Commande_Client_With_DetailAsync(long id_detail)
        {
            // The argument is a detail-line identifier, not an order id, and a single list row is
            // returned.
            return await GetItemOnlyIfConnected<Vue_Commande_Client_List>(ApiItemName + "/getItemWithDetail_Commande/" + id_detail);

        }

        public async Task<IEnumerable<Vue_Commande_Client_List>> Get_Commande_ByDateAsync(DateTime? date)
        {
            return await GetListOnlyIfConnected<Vue_Commande_Client_List>(ApiItemName + "/Get_Commande_ByDate/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }
        public async Task<IEnumerable<Vue_Commande_Client_List>> Get_Commande_ByMoisAsync(DateTime? date)
        {
            // Uses the same date-only format as the by-date call; only the route name differs.
            return await GetListOnlyIfConnected<Vue_Commande_Client_List>(ApiItemName + "/Get_Commande_ByMois/" + DateTimeConverter.ConvertForUrlWithoutTime(date));

        }

        public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetails_Facture_ClientAsync(Commande_Client item)
        {

            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Facture_Clients", item);
        }

        public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseurAsync(Commande_Client item)
        {

            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Detail_Commande_Fournisseurs", item);
        }

        public async Task<IEnumerable<Vue_Commande_Fournisseur_List>> GetCommande_FournisseurAsync(Commande_Client item)
        {

            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Commande_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Commande_Fournisseurs", item);
        }

        public async Task<bool> SendBLCommandeAsync(Commande_Client item)
        {

            // The server's answer is read directly as a bool.
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/SendBLCommande/" + (item?.Identifiant ?? 0), item);
        }
        public async Task<bool> SendFactureCommandeAsync(Commande_Client item)
        {

            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/SendFactureCommande/" + (item?.Identifiant ?? 0), item);
        }

        public async Task<Tuple<bool,string>> SendCommandeAsync(Commande_Client item, bool impression )
        {

            // A bool concatenates as "True" or "False", so order 42 with printing gives
            // "/SendCommande/42/True". The reply is a flag plus a message string.
            return await GetItemOnlyIfConnectedAndItemNotNull<Tuple<bool, string>>(ApiItemName + "/SendCommande/" + (item?.Identifiant ?? 0) + "/" + impression, item);
        }
        public async Task<bool> PrintPalettesPrepareesAsync(Commande_Client item, long userId, int nbetiquettes)
        {

            // The order id comes before the action name here. For order 42, user 7 and 3 labels,
            // the route is "/42/PrintPalettesPreparees/7/3".
            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/PrintPalettesPreparees/" + userId + "/" + nbetiquettes, item);
        }
        public async Task<bool> PrintBonLivraisonAsync(Commande_Client item, long userId)
        {

            return await GetItemOnlyIfConnectedAndItemNotNull<bool>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/PrintBonLivraison/" + userId, item);
        }
        public async Task<Facture_Client> GenerateFactureAsync(long commande, bool proforma = false, long? userId = null)
        {

            // A null userId concatenates as an empty string, so order 42 with defaults builds
            // "/GenererFactureClient/42/False/" with a trailing slash.
            return await GetItemOnlyIfConnected<Facture_Client>(ApiItemName + "/GenererFactureClient/" + commande + "/" + proforma + "/" + userId);

        }

        public async Task<bool> WarningQualiteAsync(long commande)
        {

            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningQualite/" + commande);
        }
        public async Task<bool> WarningRuptureAsync(long commande)
        {

            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningRupture/" + commande);
        }
        public async Task<bool> TestDoublonRefClientAsync(long client, string numero_client, long identifiant)
        {

            // Slashes are first replaced by a marker so they cannot split the route, then
            // UrlEncode escapes the result. Its "%" becomes "%25", so "A/B" is sent as
            // "A%25slash%25B". A null numero_client throws NullReferenceException on Replace
            // before any request.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/TestDoublonRefClient/" + client + "/" + System.Web.HttpUtility.UrlEncode(numero_client.Replace("/", "%slash%")) + "/" + identifiant);
        }
        public async Task<IEnumerable<Vue_Analyse_Marge_Commande>> GetVue_Analyse_Marge_CommandeAsync()
        {

            return await GetListOnlyIfConnected<Vue_Analyse_Marge_Commande>(ApiItemName + "/Vue_Analyse_Marge_Commande");
        }
        public async Task<IEnumerable<Vue_Analyse_Marge_Commande>> GetVue_Analyse_Marge_CommandeWithDatesAsync(DateTime Date_Debut, DateTime Date_Fin)
        {

            // Both bounds use the same date-only format, in start-then-end order.
            return await GetListOnlyIfConnected<Vue_Analyse_Marge_Commande>(ApiItemName + "/Vue_Analyse_Marge_Commande/" + DateTimeConverter.ConvertForUrlWithoutTime(Date_Debut) + "/" + DateTimeConverter.ConvertForUrlWithoutTime(Date_Fin));
        }

        public async Task<IEnumerable<Vue_Commande_Client_List>> Get_Commandes_of_Same_LivraisonAsync(DateTime date_livraison, long adresse_livraison, long depot, string commande)
        {

            // The commande string is appended without escaping, unlike the reference test above.
            // It therefore must not contain "/", "?" or "#".
            return await GetListOnlyIfConnected<Vue_Commande_Client_List>(ApiItemName + "/Get_Commandes_of_Same_Livraison/" + DateTimeConverter.ConvertForUrlWithoutTime(date_livraison) + "/" + adresse_livraison + "/" + depot + "/" + commande);
        }

        public async Task<IEnumerable<Tuple<Vue_Commande_Client_List, bool>>> Preparation_Commandes_DONAsync()
        {

            // Each tuple pairs an order row with a boolean flag from the server.
            return await GetListOnlyIfConnected<Tuple<Vue_Commande_Client_List, bool>>(ApiItemName + "/Preparation_Commandes_DON");
        }
        /// <summary>
        /// A null raison is sent as an empty segment, leaving the route ending in "/".
        /// </summary>
        public async Task<bool> WarningClientDeleteAsync(long identifiantcc, string raison)
        {
            // The reason text is escaped as a single path segment, so a "/", "?" or "#" in it
            // no longer changes the route; a "/" reaches the server as "%2F".
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningClientDelete/" + identifiantcc + "/" + Uri.EscapeDataString(raison ?? ""));
        }

        public async Task<int?> MAJPartiCamionAsync(DateTime? date)
        {

            // The result is nullable, so a missing value from the server can come back as null.
            return await GetItemOnlyIfConnected<int?>(ApiItemName + "/MAJPartiCamion/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }

        public async Task<IEnumerable<Vue_Commande_Client_List>> GetCommandesNonFactureesAsync(DateTime date)
        {

            return await GetListOnlyIfConnected<Vue_Commande_Client_List>(ApiItemName + "/GetCommandesNonFacturees/" + DateTimeConverter.ConvertForUrlWithoutTime(date));
        }

        public async Task<bool> TestNumeroDispoAsync(string numeroatester)
        {
            // The number is appended without escaping, so a "/" in it would add a path segment.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/TestNumeroDispo/" + numeroatester);
        }
        public async Task<IEnumerable<Vue_Bilan>> GetVue_BilanAsync()
        {
            return await GetListOnlyIfConnected<Vue_Bilan>(ApiItemName + "/Vue_Bilan");
        }

        public async Task<Limitte_Preparation> GetLimittePreparationAsync(DateTime date_commande, long idcommande)
        {
            // Sends the order date, reduced to its date part, together with the order id.
            return await GetItemOnlyIfConnected<Limitte_Preparation>(ApiItemName + "/LimittePreparation/" + DateTimeConverter.ConvertForUrlWithoutTime(date_commande) + "/" + idcommande);

        }

        public async Task<bool> WarningADVAsync(long idcommande)
        {

            // The warning routes here and below differ only by name. Each sends the order id and
            // reads back a bool.
            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningADV/" + idcommande);
        }
        public async Task<bool> WarningADVFinPreparationAsync(long idcommande)
        {

            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningADVFinPreparation/" + idcommande);
        }

        public async Task<bool> WarningPaletteSolAsync(long idcommande)
        {

            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningPaletteSol/" + idcommande);
        }

        public async Task<bool> WarningStockAsync(long idcommande)
        {

            return await GetItemOnlyIfConnected<bool>(ApiItemName + "/WarningStock/" + idcommande);
        }

        public async Task<IEnumerable<Vue_Etiquette_Palette_Depart_Report>> PrintPalettesDepartAsync(long idcommande, long userId)
        {

            // Targets every departure-pallet label of an order, while the next method targets one
            // pallet by its own id. Both return report rows rather than a success flag.
            return await GetListOnlyIfConnected<Vue_Etiquette_Palette_Depart_Report>(ApiItemName + "/PrintPalettesDepart/" + idcommande + "/" + userId);
        }
        public async Task<IEnumerable<Vue_Etiquette_Palette_Depart_Report>> PrintPaletteDepartAsync(long idpalette, long userId)
        {

            return await GetListOnlyIfConnected<Vue_Etiquette_Palette_Depart_Report>(ApiItemName + "/PrintPaletteDepart/" + idpalette + "/" + userId);
        }

        #endregion
    }
}
