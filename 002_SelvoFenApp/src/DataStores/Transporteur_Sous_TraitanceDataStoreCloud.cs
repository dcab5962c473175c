/*
 * Cloud data store for Transporteur_Sous_Traitance records, keyed by Identifiant, that adds a
 * lookup of the list-view rows attached to one transporteur id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Transporteur_Sous_TraitanceDataStoreCloud : BaseDataStoreCloud<Transporteur_Sous_Traitance, Vue_Transporteur_Sous_Traitance_List>
    {
        public Transporteur_Sous_TraitanceDataStoreCloud() : base("Transporteur_Sous_Traitances", x => x.Identifiant) { }

        public async Task<IEnumerable<Vue_Transporteur_Sous_Traitance_List>?> GetItemsOfTransporteurAsync(long idTransporteur)
        {
            // The id is appended in decimal, so 42 requests ApiItemName + "/Transporteur/42". The
            // whole list comes back through the single-item helper, typed as IEnumerable.
            return await BaseDataStoreCloud.GetItemOnlyIfConnected<IEnumerable<Vue_Transporteur_Sous_Traitance_List>>(ApiItemName + "/Transporteur/" + idTransporteur, this);
        }
    }
}
