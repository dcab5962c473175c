/*
 * Store for Delai_Reglement records on the "Delai_Reglements" route, keyed by Identifiant, with
 * two lookups of the suppliers and the clients linked to one record.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Delai_ReglementDataStoreCloud : BaseDataStoreCloud<Delai_Reglement, Vue_Delai_Reglement_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>

        public Delai_ReglementDataStoreCloud()
            : base("Delai_Reglements", x => x.Identifiant)
        {
        }
        /// <summary>
        /// A null item is written as id 0, e.g. Identifiant 3 gives ApiItemName +
        /// "/3/Fournisseurs". GetClientsAsync differs only in its last segment and element type.
        /// </summary>
        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursAsync(Delai_Reglement item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Fournisseur_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Fournisseurs", item, this); 
        }
        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Delai_Reglement item)
        {
           return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>                
               (ApiItemName + "/" + (item?.Identifiant ?? 0).ToString()+@"/Clients", item, this); 
        }
    }
}
