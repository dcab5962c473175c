/*
 * Read-only list store for Vue_Adresse_Depot_Libre rows. It adds a lookup of one row by its
 * address text and a query for all rows of one depot, both built as paths under ApiItemName.
 */
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
	public partial class Vue_Adresse_Depot_LibreDataStoreCloud : BaseDataStoreCloudOnlyReadList<Vue_Adresse_Depot_Libre>
	{
        public Vue_Adresse_Depot_LibreDataStoreCloud():base("Vue_Adresse_Depot_Libre") { }

        public async Task<Vue_Adresse_Depot_Libre> GetAtAdressAsync(string adress)
        {
            // The address text is appended to the path as given. The same string is also passed to
            // the helper as the item it checks.
            return await GetItemOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_Libre>(ApiItemName + "/GetAtAdress/" + adress, adress, this);
        }

        public async Task<IEnumerable<Vue_Adresse_Depot_Libre>> GetAdressesWithDepotAsync(long depot)
        {
            // A depot id of 5 gives ApiItemName + "/Depot/5".
            return await GetListOnlyIfConnected<Vue_Adresse_Depot_Libre>(ApiItemName + "/Depot/" + depot, this);
        }
    }
}
