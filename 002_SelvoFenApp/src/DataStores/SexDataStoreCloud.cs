/*
 * Cloud store for Sex records, keyed by Identifiant through the generic base. It adds two
 * child-list queries whose relative URLs take the form ApiItemName/id/Salaries or
 * ApiItemName/id/Contacts.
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
    ///DataStore pour les Sexs
    ///</summary>
    public class SexDataStoreCloud : BaseDataStoreCloud<Sex, Vue_Sex_List>
    {
        ///<summary>
        ///Fonction pour le constructeur
        ///</summary>
        public SexDataStoreCloud() : 
            base("Sexs", _ => _.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Salarie_List>> GetSalariesAsync(Sex item)
        {
            // An item whose Identifiant is 7 gives a path ending in /7/Salaries. A null item gives
            // /0/Salaries and is handed to the helper as is.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Salarie_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Salaries", item, this);
        }

        public async Task<IEnumerable<Vue_Contact_List>> GetContactsAsync(Sex item)
        {
            // Identical to the query above except for the Contacts segment and the
            // Vue_Contact_List row type.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contact_List>($"{this.ApiItemName}/{item?.Identifiant ?? 0}/Contacts", item, this);
        }
    }
}
