/*
 * Cloud data store for Incoterm entities with Vue_Incoterm_List rows, keyed by Identifiant. It
 * adds two sub-list routes, both of the form ApiItemName/{id}/{segment}.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class IncotermDataStoreCloud : BaseDataStoreCloud<Incoterm, Vue_Incoterm_List>
    {
        public IncotermDataStoreCloud() : base("Incoterms", x => x.Identifiant)
        {
        }
        /// <summary>
        /// For an Incoterm whose Identifiant is 3, this requests ApiItemName/3/Fournisseurs;
        /// GetContrat_AchatsAsync below differs only in its Contrat_Achats segment and its row
        /// type.
        /// </summary>
        public async Task<IEnumerable<Vue_Fournisseur_List>> GetFournisseursAsync(Incoterm item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Fournisseur_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Fournisseurs", item, this);
        }
        public async Task<IEnumerable<Vue_Contrat_Achat_List>> GetContrat_AchatsAsync(Incoterm item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Contrat_Achat_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/" + "Contrat_Achats", item, this);
        }
    }
}
