/*
 * Cloud data store for Veille_Sanitaire records and their list rows, keyed on Identifiant
 * converted to long.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using System.Net.Http;


namespace SelvoFen.App.DataStores
{
	public class Veille_SanitaireDataStoreCloud : BaseDataStoreCloud<Veille_Sanitaire,Vue_Veille_Sanitaire_List>
	{
        public Veille_SanitaireDataStoreCloud() :  base("Veille_Sanitaires", x => (long)(x?.Identifiant)) { }
    }
}
