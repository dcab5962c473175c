using System;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table creditsafe_request
    /// </summary> 
    public class creditsafe_requestDataStoreCloud : BaseDataStoreCloud<creditsafe_request, Vue_creditsafe_request_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public creditsafe_requestDataStoreCloud() : base("creditsafe_requests", x => x.Identifiant)
        {
        }


        /// <summary>
        /// Get the last request of a company.
        /// </summary> 
        public async Task<creditsafe_request> GetLastOfEntreprise(long identreprise)
        {
            // The company id goes into the route unchanged, so 0 or a negative value is sent as
            // is. There is no id guard here, unlike the item-based calls.
            return await GetItemOnlyIfConnected<creditsafe_request>(ApiItemName + "/LastOfEntreprise/" + identreprise, this);
        }
    }

}
