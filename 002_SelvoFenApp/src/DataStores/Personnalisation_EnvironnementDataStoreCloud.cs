/*
 * Cloud data store for Personnalisation_Environnement records keyed by Identifiant. It adds a
 * per-module Explode call returning a bool and a lookup of one user's settings for a module.
 */
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Personnalisation_EnvironnementDataStoreCloud : BaseDataStoreCloud<Entities.Personnalisation_Environnement, Entities_Lists.Vue_Personnalisation_Environnement_List>
    {
			public Personnalisation_EnvironnementDataStoreCloud()
			: base("Personnalisation_Environnements", x => x.Identifiant) { } //NOSONAR
		

		public async Task<bool> ExplodeAsync(string moduleName)
		{
			// moduleName is concatenated unchanged, so a null name leaves the route ending in
			// "/Explode/".
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<bool>(
						ApiItemName + "/Explode/" + moduleName, this); 
		}

		public async Task<Vue_Personnalisation_Environnement_List	> GetMyPersonnalisationAsync(string moduleName, System.Int64? userId)
		{
			// A null userId becomes 0, so module "M" gives "/GetForUser/M/0".
			return await BaseDataStoreCloud.GetItemOnlyIfConnected<Vue_Personnalisation_Environnement_List>(
						ApiItemName + "/GetForUser/" + moduleName + "/" + userId.GetValueOrDefault(), this); 
		}



	}
}
