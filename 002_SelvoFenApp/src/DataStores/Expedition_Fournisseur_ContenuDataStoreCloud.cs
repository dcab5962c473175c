/*
 * Client-side store for shipment content lines, with one lookup of the depot addresses tied to a
 * line.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.DataStores
{
    public class Expedition_Fournisseur_ContenuDataStoreCloud : BaseDataStoreCloud<Expedition_Fournisseur_Contenu, Vue_Expedition_Fournisseur_Contenu_List>
    {
		public Expedition_Fournisseur_ContenuDataStoreCloud() : base("Expedition_Fournisseur_Contenus", x => x.Identifiant) { }
        /// <summary>
        /// Unlike the other lookups in these stores, this one returns Adresse_Depot entities rather
        /// than a Vue_..._List view type.
        /// </summary>
        public async Task<IEnumerable<Adresse_Depot>> GetAdresse_DepotsAsync(Expedition_Fournisseur_Contenu item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Adresse_Depot>(this.ApiItemName+"/"+(item?.Identifiant ?? 0)+"/Adresse_Depots", item, this);
        }
    }
}
