/*
 * Cloud data store for Veille_Sanitaire_Fournisseur records keyed by Identifiant, adding a query
 * for the rows of one veille.
 */
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class Veille_Sanitaire_FournisseurDataStoreCloud : BaseDataStoreCloud<Entities.Veille_Sanitaire_Fournisseur, Entities_Lists.Vue_Veille_Sanitaire_Fournisseur_List>
    {
			public Veille_Sanitaire_FournisseurDataStoreCloud()
			: base("Veille_Sanitaire_Fournisseurs", x => x.Identifiant) { } //NOSONAR
		

		public async Task<IEnumerable<Vue_Veille_Sanitaire_Fournisseur_List>> GetItemsOfVeilleAsync(System.Int64? identifiant)
		{
			// A null identifiant is sent as 0, so the route becomes "/Veille/0".
			return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Veille_Sanitaire_Fournisseur_List>(
						ApiItemName + "/Veille/" + identifiant.GetValueOrDefault(), this); 
		}



	}
}
