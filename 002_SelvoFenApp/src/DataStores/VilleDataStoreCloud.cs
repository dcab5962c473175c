/*
 * Cloud data store for Ville records and their Vue_Ville_List rows, keyed on Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using System.Net.Http;


namespace SelvoFen.App.DataStores
{
	public class VilleDataStoreCloud : BaseDataStoreCloud<Ville,Vue_Ville_List>
	{
        public VilleDataStoreCloud() :  base("Villes", x => (long)(x?.Identifiant)) { }
    }
}
