/*
 * Reads a Fonction's related Contacts and Salaries lists from a remote API. Each method builds
 * ApiItemName/{Identifiant or 0}/segment and returns the list that
 * BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull gives for it.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace SelvoFen.App.DataStores
{
    public class FonctionDataStoreCloud : BaseDataStoreCloud<Fonction, Vue_Fonction_List>
    {
        /// <summary>
        /// Passes "Fonctions" as the resource name and Identifiant as the item key to the base
        /// store.
        /// </summary>
        public FonctionDataStoreCloud() : base("Fonctions", i => i.Identifiant) { }

        public async Task<IEnumerable<Vue_Contact_List>> GetContactsAsync(Fonction item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Contact_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Contacts", item, this);
        }

        public async Task<IEnumerable<Vue_Salarie_List>> GetSalariesAsync(Fonction item)
        {
            return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Salarie_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Salaries", item, this);
        }
    }
}
