/*
 * Cloud data store for Amelioration_Continue entities keyed by Identifiant, with three filtered
 * list queries. Each query appends a route segment and an id to ApiItemName and returns
 * Vue_Amelioration_Continue_List rows.
 */
using System;
using Entities = SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Amelioration_ContinueDataStoreCloud : BaseDataStoreCloud<Entities.Amelioration_Continue, Entities_Lists.Vue_Amelioration_Continue_List>
    {
			public Amelioration_ContinueDataStoreCloud()
			: base("Amelioration_Continues", x => x.Identifiant) { } //NOSONAR
		

		public async Task<IEnumerable<Vue_Amelioration_Continue_List>> GetItemsOfCategorie_Amelioration_ContinuesAsync(Entities.Categorie_Amelioration_Continue categorie_Amelioration_Continue)
		{
			// A null category becomes id 0 in the route. Unlike the two evaluation queries below,
			// this one also passes the category object to the helper.
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Amelioration_Continue_List>(
						ApiItemName + "/GetItemsOfCategorie_Amelioration_Continues/" + (categorie_Amelioration_Continue?.Identifiant ?? 0) , categorie_Amelioration_Continue, this); 
		}

		/// <summary>
		/// The evaluation id cannot be null and goes into the route as is, so 42 gives
		/// "/GetItemsOfEvaluation_Prestataire/42".
		/// </summary>
		public async Task<IEnumerable<Vue_Amelioration_Continue_List>> GetItemsOfEvaluation_PrestataireAsync(System.Int64 idevaluation)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Amelioration_Continue_List>(
						ApiItemName + "/GetItemsOfEvaluation_Prestataire/" + idevaluation, this); 
		}

		public async Task<IEnumerable<Vue_Amelioration_Continue_List>> GetItemsOfEvaluation_FournisseurAsync(System.Int64 idevaluation)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Amelioration_Continue_List>(
						ApiItemName + "/GetItemsOfEvaluation_Fournisseur/" + idevaluation, this); 
		}



	}
}
