/*
 * Serves Adresse_Entreprise records through the shared cloud base and adds two lookups: one by
 * owning Entreprise id and one by GLN string.
 */
using SelvoFen.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class Adresse_EntrepriseDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Adresse_Entreprise, Entities_Lists.Vue_Adresse_Entreprise_List>
    {
        public Adresse_EntrepriseDataStoreCloud() : base("Adresse_Entreprises", x => x.Identifiant) { }

        /// <summary>
        /// A null identifiant becomes 0 through GetValueOrDefault, so the request goes to
        /// ApiItemName/Entreprise/0 rather than failing locally.
        /// </summary>
        public async Task<IEnumerable<Entities_Lists.Vue_Adresse_Entreprise_List>> GetItemsOfEntrepriseAsync(long? identifiant)
        {
            return await GetListOnlyIfConnected<Entities_Lists.Vue_Adresse_Entreprise_List>($"{ApiItemName}/Entreprise/{identifiant.GetValueOrDefault()}", this);
        }

        /// <summary>
        /// Returns a single list-view row; the GLN string goes into the last path segment as given.
        /// </summary>
        public async Task<Entities_Lists.Vue_Adresse_Entreprise_List> GetWithGLNAsync(string gln)
        {
            return await GetItemOnlyIfConnected<Entities_Lists.Vue_Adresse_Entreprise_List>($"{ApiItemName}/GLN/{gln}",this);
        }
    }
}
