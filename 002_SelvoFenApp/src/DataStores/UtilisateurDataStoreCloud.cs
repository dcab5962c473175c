/*
 * Cloud store for Utilisateur records that also serves requests tied to the signed-in session: the
 * user's security profile, the available printers, the calendars and the environment name. All
 * except the security call go under ApiItemName.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.InternalEntities;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;


namespace SelvoFen.App.DataStores
{
	public class UtilisateurDataStoreCloud : BaseDataStoreCloud<Utilisateur,Vue_Utilisateur_List>
	{
        public UtilisateurDataStoreCloud() :  base("Utilisateurs", x => (long)(x?.Identifiant)) { }

        public async Task<GlobalSecurity> GetSecurityOfAuthenticatedUserAsync(long? idUser)
        {
            // This path does not start with ApiItemName, so it does not follow the store's base
            // route. A null idUser becomes 0, for example "Securitys/Mine/0".
            return await GetItemOnlyIfConnected<GlobalSecurity>("Securitys/Mine/" + (idUser ?? 0), this);

        }

        public async Task<IEnumerable<string>> GetPrintersAvailable()
        {
            return await GetListOnlyIfConnected<string>(ApiItemName + "/PrintersAvailable", this);

        }

        public async Task<IEnumerable<Tuple<string, string>>> GetCalendars()
        {
            // The calendars are read as a single item whose type is a sequence of string pairs,
            // not through the list helper.
            return await GetItemOnlyIfConnected<IEnumerable<Tuple<string, string>>>(ApiItemName + "/GetCalendars", this);

        }

        public async Task<string> GetEnvironmentName()
        {
            return await GetItemOnlyIfConnected<string>(ApiItemName + "/EnvironmentName", this);

        }
    }
}
