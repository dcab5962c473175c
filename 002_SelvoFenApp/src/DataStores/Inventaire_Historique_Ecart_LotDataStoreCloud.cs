/*
 * Cloud store for Inventaire_Historique_Ecart_Lot on the "Inventaire_Historique_Ecart_Lots" route,
 * keyed by Identifiant. It adds one query for the rows of a single inventory.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{

    public class Inventaire_Historique_Ecart_LotDataStoreCloud : BaseDataStoreCloud<Inventaire_Historique_Ecart_Lot, Vue_Inventaire_Historique_Ecart_Lot_List>
    {
        public Inventaire_Historique_Ecart_LotDataStoreCloud() : base("Inventaire_Historique_Ecart_Lots", x => x.Identifiant)
        { }

        public async Task<IEnumerable<Vue_Inventaire_Historique_Ecart_Lot_List>> GetItemsOfInventaireAsync(long idinventaire)
        {
            // Requests ApiItemName + "/OfInventaire/" + id through the list helper; for example,
            // id 7 gives .../OfInventaire/7.
            return await GetListOnlyIfConnected<Vue_Inventaire_Historique_Ecart_Lot_List>(ApiItemName + "/OfInventaire/" + idinventaire.ToString(), this);

        }
    }
}
