/*
 * Client-side store for supplier shipments, with one read of the content lines of a shipment.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class Expedition_FournisseurDataStoreCloud : BaseDataStoreCloud<Expedition_Fournisseur, Vue_Expedition_Fournisseur_List>
    {
		public Expedition_FournisseurDataStoreCloud() : base("Expedition_Fournisseurs", x => x.Identifiant) { }
        /// <summary>
        /// The route is ApiItemName/{id}/Expedition_Fournisseur_Contenus. A null item gives id 0
        /// and is also handed to the helper.
        /// </summary>
        public async Task<IEnumerable<Vue_Expedition_Fournisseur_Contenu_List>> GetExpedition_Fournisseur_ContenusAsync(Expedition_Fournisseur item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Expedition_Fournisseur_Contenu_List>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Expedition_Fournisseur_Contenus", item, this);
        }
    }
}
