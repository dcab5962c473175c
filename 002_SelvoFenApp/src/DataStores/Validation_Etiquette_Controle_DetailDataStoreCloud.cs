/*
 * Cloud data store for Validation_Etiquette_Controle_Detail records keyed by Identifiant, adding
 * one query that lists the details of one Validation_Etiquette for a given process value.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Validation_Etiquette_Controle_DetailDataStoreCloud : BaseDataStoreCloud<Entities.Validation_Etiquette_Controle_Detail, Entities_Lists.Vue_Validation_Etiquette_Controle_Detail_List>
    {
			public Validation_Etiquette_Controle_DetailDataStoreCloud()
			: base("Validation_Etiquette_Controle_Details", x => x.Identifiant) { } //NOSONAR
		

		public async Task<IEnumerable<Vue_Validation_Etiquette_Controle_Detail_List>> GetItemsOfValidation_EtiquetteAsync(System.Int64 idvalidation_etiquette, int process)
		{
			// Both values go into the route in order, so 7 and 2 give
			// "/GetItemsOfValidation_Etiquette/7/2".
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Validation_Etiquette_Controle_Detail_List>(
						ApiItemName + "/GetItemsOfValidation_Etiquette/" + idvalidation_etiquette + "/" + process, this); 
		}



	}
}
