/*
 * Cloud data store for Ordre_Transport_Contenu records, keyed on Identifiant. It adds lookups by
 * delivery date, address and depot, by indicator date, and for the last content tied to a client
 * or supplier order. Date arguments are reduced to their date part with
 * DateTimeConverter.ConvertForUrlWithoutTime before being placed in the route.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Ordre_Transport_ContenuDataStoreCloud : BaseDataStoreCloud<Ordre_Transport_Contenu, Vue_Ordre_Transport_Contenu_List>
    {
        public Ordre_Transport_ContenuDataStoreCloud()
              : base("Ordre_Transport_Contenus", x => x.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> Get_OTC_of_Same_LivraisonAsync(DateTime date_livraison, long adresse_livraison, long depot)
        {
            // Segment order is date, address, then depot. For address 10 and depot 2 the route
            // ends in "/{date}/10/2".
            return await GetListOnlyIfConnected<Vue_Ordre_Transport_Contenu_List>(ApiItemName + "/Get_OTC_of_Same_Livraison/" + DateTimeConverter.ConvertForUrlWithoutTime(date_livraison) + "/" + adresse_livraison + "/" + depot, this);
        }

        public async Task<IEnumerable<Vue_Ordre_Transport_Contenu_List>> GetOTCForTransportIndicatorAsync(DateTime date)
        {
            return await GetListOnlyIfConnected<Vue_Ordre_Transport_Contenu_List>(ApiItemName + "/" + "GetOTCForTransportIndicator" + "/" + DateTimeConverter.ConvertForUrlWithoutTime(date), this);
        }

        public async Task<Vue_Ordre_Transport_Contenu_List> GetLastOtcWithCommandeClientAsync(long idcommande)
        {
            // Returns a single view instead of a list. The route is
            // ApiItemName/GetLastOtcWithCommandeClient/{idcommande}.
            return await GetItemOnlyIfConnected<Vue_Ordre_Transport_Contenu_List>(ApiItemName + "/GetLastOtcWithCommandeClient/" + idcommande, this);
        }

        public async Task<Vue_Ordre_Transport_Contenu_List> GetLastOtcWithCommandeFournisseurAsync(long idcommande)
        {
            return await GetItemOnlyIfConnected<Vue_Ordre_Transport_Contenu_List>(ApiItemName + "/GetLastOtcWithCommandeFournisseur/" + idcommande, this);
        }
    }
}
