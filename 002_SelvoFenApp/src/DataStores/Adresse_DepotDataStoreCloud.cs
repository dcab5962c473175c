/*
 * Serves Adresse_Depot records through the shared cloud base and adds depot-specific reads and
 * actions. Relation reads put the record's id, or 0 when the item is null, into
 * ApiItemName/{id}/{segment} and go through GetListOnlyIfConnectedAndItemNotNull. Lookups and
 * actions build their path from plain arguments and go through GetItemOnlyIfConnected or
 * GetListOnlyIfConnected. The Etiquette_Racks calls, Print and IsLibre are typed bool instead of
 * returning an entity.
 */
using SelvoFen.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.App.Services;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public partial class Adresse_DepotDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Adresse_Depot, Entities_Lists.Vue_Adresse_Depot_List>
    {
        public Adresse_DepotDataStoreCloud() : base("Adresse_Depots", x => x.Identifiant) { }

		/// <summary>
		/// Palettes come back as the light list view, Vue_Palette_List_Light, not the full list
		/// view the other relation reads use.
		/// </summary>
		public async Task<IEnumerable<Entities_Lists_Light.Vue_Palette_List_Light>> GetPalettesAsync(Entities.Adresse_Depot item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists_Light.Vue_Palette_List_Light>($"{ApiItemName}/{item?.Identifiant ?? 0}/Palettes",item, this);   
		}

		/// <summary>
		/// The depot id comes before the full address text in the path, the reverse of the
		/// parameter order. The call returns a single Vue_Adresse_Depot_List rather than a list.
		/// </summary>
		public async Task<Entities_Lists.Vue_Adresse_Depot_List> GetAdresse_DepotWithFullAdresses(string Full_Adresse,long identifiant_depot)
        {
            return await GetItemOnlyIfConnected<Entities_Lists.Vue_Adresse_Depot_List>($"{ApiItemName}/GetWithDepotAndFullAdresse/{identifiant_depot}/{Full_Adresse}",this);   
		}

		/// <summary>
		/// The IN and OUT reads share the Vue_Mouvement_Interne_List result type and differ only in
		/// the final Detail_Mouvements_Interne_IN or _OUT segment.
		/// </summary>
		public async Task<IEnumerable<Entities_Lists.Vue_Mouvement_Interne_List>> GetDetail_Mouvements_Interne_INAsync(Entities.Adresse_Depot item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Mouvement_Interne_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Mouvements_Interne_IN",item, this);   
		}

		public async Task<IEnumerable<Entities_Lists.Vue_Mouvement_Interne_List>> GetDetail_Mouvements_Interne_OUTAsync(Entities.Adresse_Depot item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Mouvement_Interne_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Mouvements_Interne_OUT",item, this);   
		}

		public async Task<IEnumerable<Entities_Lists.Vue_Inventaire_Contenu_List>> GetInventaire_ContenusAsync(Entities.Adresse_Depot item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Inventaire_Contenu_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Inventaire_Contenus",item, this);   
		}

		public async Task<IEnumerable<Entities_Lists.Vue_Preparation_Contenu_List>> GetPreparation_ContenusAsync(Entities.Adresse_Depot item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Preparation_Contenu_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Preparation_Contenus",item, this);   
		}

        /// <summary>
        /// ClearEtiquette_Racks and AddEtiquette_Racks are issued as bool-typed item reads with no
        /// body. AddEtiquette_Racks places its two strings in the path in the order adresse, then
        /// upordown.
        /// </summary>
        public async Task<bool> ClearEtiquette_RacksAsync()
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/ClearEtiquette_Racks",this);   
        }

        public async Task<bool> AddEtiquette_RacksAsync(string adresse,string upordown)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/AddEtiquette_Racks/{adresse}/{upordown}",this);   
        }

        /// <summary>
        /// Uri.EscapeDataString keeps a printer name containing spaces or slashes inside one path
        /// segment. A null name becomes an empty string, giving a path that ends in Print/.
        /// </summary>
        public async Task<bool> PrintAsync(string nom_imprimante)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/Print/{Uri.EscapeDataString(nom_imprimante ?? string.Empty)}",this);   
        }

        /// <summary>
        /// Takes a raw address id rather than an entity, so no null handling applies and the id
        /// goes into the path as given.
        /// </summary>
        public async Task<bool> IsLibreAsync(long idadresse)
        {
            return await GetItemOnlyIfConnected<bool>($"{ApiItemName}/IsLibre/{idadresse}",this);   
        }

        /// <summary>
        /// Lists the addresses the server returns for the given depot id; no entity or item check
        /// is involved.
        /// </summary>
        public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotOfDepotAsync(long identifiant_depot)
        {
            return await GetListOnlyIfConnected<Vue_Adresse_Depot_List>($"{ApiItemName}/GetAdresse_DepotOfDepot/{identifiant_depot}",this);   
        }
    }
}
