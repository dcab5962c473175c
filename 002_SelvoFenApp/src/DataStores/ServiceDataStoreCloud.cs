/*
 * Cloud store for services, built on the generic base and keyed by Identifiant. It adds two
 * queries that fetch the contacts and the employees of one service. Each query appends the service
 * id and a child segment to the store's API name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Newtonsoft.Json;


namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Services
    ///</summary>
    public class ServiceDataStoreCloud : BaseDataStoreCloud<Service, Vue_Service_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public ServiceDataStoreCloud() : 
            base("Services", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Contact_List>> GetContactsAsync(Service item)
        {
            // A null item yields id 0 in the path, so the string is always built. The item itself
            // is also passed on, which leaves the null decision to the helper.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contact_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Contacts", item, this);
        }

        public async Task<IEnumerable<Vue_Salarie_List>> GetSalariesAsync(Service item)
        {
            // Same pattern as the contacts query; only the Salaries segment and the row type
            // differ.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Salarie_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Salaries", item, this);
        }
    }
}
