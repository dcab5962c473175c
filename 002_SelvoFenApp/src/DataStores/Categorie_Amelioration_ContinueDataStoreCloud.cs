/*
 * Store for Categorie_Amelioration_Continue with no extra calls; all behaviour comes from the base
 * class, keyed by Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Categorie_Amelioration_ContinueDataStoreCloud : BaseDataStoreCloud<Categorie_Amelioration_Continue, Vue_Categorie_Amelioration_Continue_List>
	{
		public Categorie_Amelioration_ContinueDataStoreCloud() : base("Categorie_Amelioration_Continues", (x) => x.Identifiant)
		{
		}
	}
}
