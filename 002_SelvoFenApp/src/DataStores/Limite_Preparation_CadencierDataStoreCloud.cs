using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Cette classe permet de manipuler dans le cloud les données de la table Limite_Preparation_Cadencier
    /// </summary> 
    public class Limite_Preparation_CadencierDataStoreCloud : BaseDataStoreCloud<Limite_Preparation_Cadencier, Vue_Limite_Preparation_Cadencier_List>
    {
        /// <summary>
        /// Constructeur de la classe pour l'accès au datastore cloud
        /// </summary>
        public Limite_Preparation_CadencierDataStoreCloud() : base("Limite_Preparation_Cadenciers", x => x.Identifiant)
        {
        }

        /// <summary>
        /// Charge le cadencier pour une date de commande et un client
        /// </summary>
        public async Task<IEnumerable<Limite_Preparation_Cadencier>> GetCadencierAsync(DateTime date_commande, long idclient)
        {
            // Only the date part of date_commande is kept in the route, so every time within one
            // day gives the same request. The client id is sent unchecked, 0 included.
            return await GetListOnlyIfConnected<Limite_Preparation_Cadencier>(ApiItemName + "/GetCadencier/" + DateTimeConverter.ConvertForUrlWithoutTime(date_commande) + "/" + idclient.ToString(), this);
        }
    }

}
