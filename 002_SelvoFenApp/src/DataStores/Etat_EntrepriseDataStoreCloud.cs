/*
 * Client-side store for enterprise states. Its three extra methods list the suppliers, clients and
 * enterprises attached to one state by putting the state id in the route.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class Etat_EntrepriseDataStoreCloud : BaseDataStoreCloud<Etat_Entreprise, Vue_Etat_Entreprise_List>
    {
		public Etat_EntrepriseDataStoreCloud() : base("Etat_Entreprises", x => x.Identifiant) { }
        /// <summary>
        /// As in the two methods below, a null item still builds a route, with id 0. The item is
        /// passed to the ItemNotNull helper variant together with that route.
        /// </summary>
        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursAsync(Etat_Entreprise item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Fournisseur_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Fournisseurs", item, this);
        }
        public async Task<IEnumerable<Vue_Client_List>> GetClientsAsync(Etat_Entreprise item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Client_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Clients", item, this);
        }
        public async Task<IEnumerable<Vue_Entreprise_List>> GetEntreprisesAsync(Etat_Entreprise item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Entreprise_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Entreprises", item, this);
        }
    }
}
