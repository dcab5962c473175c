/*
 * Client-side store for security groups. It inherits the generic cloud operations, keyed by
 * Identifiant, and adds one query that lists the users of a group through a nested API path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Groupes
    ///</summary>
    public class Security_GroupDataStoreCloud : BaseDataStoreCloud<Security_Group, Vue_Security_Group_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public Security_GroupDataStoreCloud() : 
            base("Security_Groups", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Utilisateur_List>> GetUtilisateursAsync(long? identifiant)
        {
            // A null id becomes 0 through GetValueOrDefault, so the path is still built. For
            // example, null gives ApiItemName/0/Utilisateurs, and 5 gives
            // ApiItemName/5/Utilisateurs.
            return await GetListOnlyIfConnected<Vue_Utilisateur_List>($"{this.ApiItemName}/{identifiant.GetValueOrDefault()}/Utilisateurs", this);
        }
    }
}
