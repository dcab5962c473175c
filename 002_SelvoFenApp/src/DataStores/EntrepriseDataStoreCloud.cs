/*
 * Client-side store for enterprise records. Each method builds a route under ApiItemName and
 * passes it, along with the store itself, to one of the inherited BaseDataStoreCloud helpers.
 * Child collections of an enterprise (contacts, addresses, commercial follow-ups and bank details)
 * are read by putting the enterprise id between ApiItemName and the collection name. The
 * evaluation query instead puts two formatted dates in the path. The class holds no state of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class EntrepriseDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Entreprise, Vue_Entreprise_List>
    {
		public EntrepriseDataStoreCloud() : base("Entreprises", x => x.Identifiant) { }
        /// <summary>
        /// The id comes from the item, so a null item yields the segment 0, as in
        /// ApiItemName/0/Contacts. The item itself is also handed to the ItemNotNull helper
        /// variant.
        /// </summary>
        public async Task<IEnumerable<Vue_Contact_List>> GetContactsAsync(Entreprise item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contact_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Contacts", item, this);
        }
        /// <summary>
        /// Builds the same route as GetContactsAsync but from a raw id, so it uses the helper
        /// variant that takes no item. An id of 0 is sent as it is.
        /// </summary>
        public async Task<IEnumerable<Vue_Contact_List>> GetContactsWithIdEntrepriseAsync(long identreprise)
        {
            return await GetListOnlyIfConnected<Vue_Contact_List>(this.ApiItemName+"/"+identreprise+"/Contacts", this);
        }
        /// <summary>
        /// A null entreprise becomes 0 in the path through GetValueOrDefault, and the nullable
        /// value itself is passed as the item argument.
        /// </summary>
        public async Task<IEnumerable<Vue_Adresse_Entreprise_List>> GetAdresse_EntreprisesAsync(long? entreprise)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Entreprise_List>(this.ApiItemName+"/"+entreprise.GetValueOrDefault()+"/Adresse_Entreprises", entreprise, this);
        }
        public async Task<IEnumerable<Vue_Suivi_Commercial_List>> GetSuivi_CommerciauxAsync(Entreprise item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Suivi_Commercial_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Suivi_Commercials", item, this);
        }
        public async Task<IEnumerable<Vue_Informations_Bancaire_Entreprise_List>> GetInformations_Bancaire_EntrepriseAsync(Entreprise item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Informations_Bancaire_Entreprise_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Informations_Bancaire_Entreprises", item, this);
        }
        /// <summary>
        /// Both dates go through DateTimeConverter.ConvertForUrlWithoutTime and become two path
        /// segments, debut first and then fin.
        /// </summary>
        public async Task<IEnumerable<Vue_Entreprise_List>> GetPrestatairesAEvaluerAsync(DateTime debut, DateTime fin)
        {
            return await GetListOnlyIfConnected<Vue_Entreprise_List>(this.ApiItemName+"/GetPrestatairesAEvaluer/"+DateTimeConverter.ConvertForUrlWithoutTime(debut) + "/"+DateTimeConverter.ConvertForUrlWithoutTime(fin), this);
        }
    }
}
