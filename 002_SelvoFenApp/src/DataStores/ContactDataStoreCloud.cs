/*
 * Reads contacts through the shared cloud base class and adds lookups for records tied to a
 * contact or a company. Each method builds a path from ApiItemName and an id, then hands the fetch
 * and the source item to a base helper whose name says it skips the request when offline or when
 * the item is null.
 */
using Akavache;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{

    //class to read contact, assure CRUD operation
    public class ContactDataStoreCloud : BaseDataStoreCloud<Contact, Vue_Contact_List>
    {

        #region CreateContact

        /// <summary>
        /// Registers the Contacts resource name and picks Identifiant as the key the base class
        /// uses.
        /// </summary>
        public ContactDataStoreCloud() : base("Contacts", x => x.Identifiant)
        {
        }

        #endregion

        #region GetSuivi_Commercial_ContactsAsync

        public async Task<IEnumerable<Vue_Suivi_Commercial_Contact_List>> GetSuivi_Commercial_ContactsAsync(Contact item)
        {
            // A null contact still yields a path, with id 0; Identifiant 42 gives
            // ApiItemName/42/Suivi_Commercial_Contacts.
            Task<IEnumerable<Vue_Suivi_Commercial_Contact_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_Contact_List>($"{ApiItemName}/{item?.Identifiant??0}/Suivi_Commercial_Contacts", item, this);
            return await tRes;
        }

        #endregion

        #region GetContactsAsync

        public async Task<IEnumerable<Vue_Contact_List>> GetContactsAsync(Contact item)
        {
            Task<IEnumerable<Vue_Contact_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Contact_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Contacts", item, this);
            return await tRes;
        }

        #endregion

        #region GetContactsOfEntrepriseAsync

        /// <summary>
        /// Retourne tous les contacts de l'entreprise
        /// </summary>
        /// <param name="item">Entreprise</param>
        /// <returns></returns>
        public async Task<IEnumerable<Vue_Contact_List>> GetContactsOfEntrepriseAsync(Entreprise item)
        {
            // Same path as the id overload below, built from the company's Identifiant, or 0 when
            // the company is null.
            Task<IEnumerable<Vue_Contact_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Contact_List>($"{ApiItemName}/Entreprise/{item?.Identifiant ?? 0}", item, this);
            return await tRes;
        }

        /// <summary>
        /// Retourne tous les contacts de l'entreprise
        /// </summary>
        /// <param name="item">Entreprise</param>
        /// <returns></returns>
        public async Task<IEnumerable<Vue_Contact_List>> GetContactsOfEntrepriseAsync(long? item)
        {
            // The nullable id goes both into the path and to the helper as the item it checks.
            Task<IEnumerable<Vue_Contact_List>> tRes = GetListOnlyIfConnectedAndItemNotNull<Vue_Contact_List>($"{ApiItemName}/Entreprise/{item ?? 0}", item, this);
            return await tRes;
        }

        #endregion

    }
}
