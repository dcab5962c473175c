/*
 * Serves Citation records through the shared cloud base and adds one call that fetches a single
 * list-view row.
 */
using SelvoFen.Entities;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;
using System;
using System.Threading.Tasks;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class CitationDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Citation, Entities_Lists.Vue_Citation_List>
    {
        public CitationDataStoreCloud() : base("Citations", x => x.Identifiant) { }
        
		/// <summary>
		/// Takes no arguments, so every call requests the same GetRandomItem path; any variation in
		/// the result comes from the server.
		/// </summary>
		public async Task<Entities_Lists.Vue_Citation_List> GetRandomItemAsync()
        {
            return await GetItemOnlyIfConnected<Entities_Lists.Vue_Citation_List>($"{ApiItemName}/GetRandomItem",this);   
		}
    }
}
