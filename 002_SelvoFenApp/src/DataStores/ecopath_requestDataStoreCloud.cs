using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table ecopath_request
    /// </summary> 
    public class ecopath_requestDataStoreCloud : BaseDataStoreCloud<ecopath_request, Vue_ecopath_request_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public ecopath_requestDataStoreCloud() : base("ecopath_requests", x => x.Identifiant)
        {
        }
    }

}
