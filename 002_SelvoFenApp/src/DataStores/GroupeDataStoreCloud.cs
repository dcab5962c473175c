/*
 * Cloud data store for Groupe entities that adds lookups between groups and companies
 * (entreprises). Each lookup builds a path from ApiItemName and passes it, with this store, to a
 * base helper that takes no item. The ids are nullable and fall back to 0, so a null id still
 * produces a request such as ApiItemName/0/Entreprises.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class GroupeDataStoreCloud : BaseDataStoreCloud<Groupe, Vue_Groupe_List>
    {
        public GroupeDataStoreCloud() : base("Groupes", x => x.Identifiant)
        {
        }

        public async Task<IEnumerable<Vue_Entreprise_List>> GetEntreprisesofGroupeAsync(long? idgroupe)
        {
            return await GetListOnlyIfConnected<Vue_Entreprise_List>(ApiItemName + "/" + (idgroupe ?? 0).ToString() + "/" + "Entreprises", this);
        }
        public async Task<IEnumerable<Vue_Groupe_List>> GetGroupesOfEntreprise(long? identreprise)
        {
            return await GetListOnlyIfConnected<Vue_Groupe_List>(ApiItemName + "/" + (identreprise ?? 0).ToString() + "/" + "Groupes", this);
        }
        public async Task<Vue_Groupe_List?> GetGroupeOfEntreprise(long? identreprise, DateTime date)
        {
            // Returns one nullable group for a company at a given date. The date is formatted by
            // DateTimeConverter.ConvertForUrlWithoutTime and placed between the id and the
            // trailing /Groupe segment.
            return await GetItemOnlyIfConnected<Vue_Groupe_List>(ApiItemName + "/" + (identreprise ?? 0).ToString() + "/" + DateTimeConverter.ConvertForUrlWithoutTime(date) + "/Groupe", this);
        }
    }
}
