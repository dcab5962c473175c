/*
 * Store for Contrat_Vente_Transport records on the "Contrat_Vente_Transports" route, keyed by
 * Identifiant, with one lookup of the rows belonging to a sales contract.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;


namespace SelvoFen.App.DataStores
{
    public class Contrat_Vente_TransportDataStoreCloud : BaseDataStoreCloud<Contrat_Vente_Transport, Vue_Contrat_Vente_Transport_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>
        public Contrat_Vente_TransportDataStoreCloud()
            : base("Contrat_Vente_Transports", x => x.Identifiant)
        {
           
        }
        
        /// <summary>
        /// The contract id follows a fixed "/Contrat_Vente/" segment, e.g. 15 gives ApiItemName +
        /// "/Contrat_Vente/15"; as a plain long it needs no null handling.
        /// </summary>
        public async Task<IEnumerable<Vue_Contrat_Vente_Transport_List>> GetItemsOfContrat_VenteAsync(long contrat_vente)
        {

            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Contrat_Vente_Transport_List>
                (ApiItemName + @"/Contrat_Vente/" + contrat_vente.ToString(), this);
        }
    }

}
