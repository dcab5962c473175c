/*
 * Cloud data store for Allee entities keyed by Identifiant, adding one lookup of an allee's
 * Adresse_Depot records.
 */
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class AlleeDataStoreCloud : BaseDataStoreCloud<Entities.Allee, Entities_Lists.Vue_Allee_List>
    {
			public AlleeDataStoreCloud()
			: base("Allees", x => x.Identifiant) { } //NOSONAR
		

		public async Task<IEnumerable<Entities.Adresse_Depot>> GetAdresse_DepotsAsync(Entities.Allee item)
		{
			// A null item puts 0 in the path, giving "/0/Adresse_Depots"; the item itself is also
			// passed to the helper.
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Entities.Adresse_Depot>(
						ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Adresse_Depots", item, this); 
		}


	}
}
