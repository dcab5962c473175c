/*
 * Cloud data store for Personnalisation_Filtres records keyed by Identifiant, with the same
 * Explode and per-user calls as the environment store, returning
 * Vue_Personnalisation_Filtres_List.
 */
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Personnalisation_FiltresDataStoreCloud : BaseDataStoreCloud<Entities.Personnalisation_Filtres, Entities_Lists.Vue_Personnalisation_Filtres_List>
    {
			public Personnalisation_FiltresDataStoreCloud()
			: base("Personnalisation_Filtres", x => x.Identifiant) { } //NOSONAR
		

		public async Task<bool> ExplodeAsync(string moduleName)
		{
			// The result is whatever bool the helper yields for "/Explode/{moduleName}".
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>(
						ApiItemName + "/Explode/" + moduleName, this); 
		}

		public async Task<Vue_Personnalisation_Filtres_List	> GetMyPersonnalisationAsync(string moduleName, System.Int64? userId)
		{
			// A null userId maps to 0 in the last route segment.
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Personnalisation_Filtres_List>(
						ApiItemName + "/GetForUser/" + moduleName + "/" + userId.GetValueOrDefault(), this); 
		}



	}
}
