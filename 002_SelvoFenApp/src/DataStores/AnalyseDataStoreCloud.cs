/*
 * Cloud data store for Analyse entities keyed by Identifiant, adding a query for an analysis's
 * file rows (Vue_Analyse_Fichier_List).
 */
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class AnalyseDataStoreCloud : BaseDataStoreCloud<Entities.Analyse, Entities_Lists.Vue_Analyse_List>
    {
			public AnalyseDataStoreCloud()
			: base("Analyses", x => x.Identifiant) { } //NOSONAR
		

		public async Task<IEnumerable<Entities_Lists.Vue_Analyse_Fichier_List>> GetAnalyse_FichiersAsync(Entities.Analyse item)
		{
			// The route is ApiItemName/{id}/Analyse_Fichiers, and a null item yields id 0.
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Analyse_Fichier_List>(
						ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Analyse_Fichiers", item, this); 
		}


	}
}
