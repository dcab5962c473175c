/*
 * Cloud data store for Type_Client records and their Vue_Type_Client_List rows, keyed on
 * Identifiant converted to long.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using System.Net.Http;


namespace SelvoFen.App.DataStores
{
	public class Type_ClientDataStoreCloud : BaseDataStoreCloud<Type_Client,Vue_Type_Client_List>
	{
        public Type_ClientDataStoreCloud() :  base("Type_Clients", x => (long)(x?.Identifiant)) { }
    }
}
