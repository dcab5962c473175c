/*
 * Store for Categorie_Avoir with no extra routes, relying on the base class keyed by Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Categorie_AvoirDataStoreCloud : BaseDataStoreCloud<Categorie_Avoir, Vue_Categorie_Avoir_List>
	{
		public Categorie_AvoirDataStoreCloud() : base("Categorie_Avoirs", (x) => x.Identifiant)
		{
		}
	}
}
