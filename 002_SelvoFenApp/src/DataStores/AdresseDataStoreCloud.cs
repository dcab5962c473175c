/*
 * Serves Adresse records through the shared cloud data-store base and adds reads of records linked
 * to one address. Each extra method builds a path of the form ApiItemName/{id}/{relation} and
 * passes that path and the address to GetListOnlyIfConnectedAndItemNotNull, which returns the
 * typed list. The methods hold no state of their own and can be called in any order.
 */
using SelvoFen.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class AdresseDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.Adresse, Entities_Lists.Vue_Adresse_List>
    {
        public AdresseDataStoreCloud() : base("Adresses", x => x.Identifiant) { }

		/// <summary>
		/// A null item still produces a path, with 0 as the id (ApiItemName/0/Adresse_Entreprises).
		/// The item is passed as well, so the helper receives both the path and the original
		/// reference.
		/// </summary>
		public async Task<IEnumerable<Entities_Lists.Vue_Adresse_Entreprise_List>> GetAdresse_EntreprisesAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Adresse_Entreprise_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Adresse_Entreprises",item, this);
        }

		/// <summary>
		/// Uses the same id-or-0 rule as the other relation reads; only the Salaries segment and
		/// the Vue_Salarie_List result type differ.
		/// </summary>
		public async Task<IEnumerable<Entities_Lists.Vue_Salarie_List>> GetSalariesAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Salarie_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Salaries",item, this);
        }

		public async Task<IEnumerable<Entities_Lists.Vue_Depot_List>> GetDepotsAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Depot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Depots",item, this);
        }

		public async Task<IEnumerable<Entities_Lists.Vue_Contact_List>> GetContactsAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Contact_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Contacts",item, this);
        }

		/// <summary>
		/// Departure and arrival reads share the Vue_Ordre_Transport_List result type and the
		/// Ordre_Transports segment. They differ only in the last segment, Adresse_Departs here and
		/// Adresse_Arrivees below.
		/// </summary>
		public async Task<IEnumerable<Entities_Lists.Vue_Ordre_Transport_List>> GetAdresse_DepartsAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Ordre_Transport_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Ordre_Transports/Adresse_Departs",item, this);   
		}

		public async Task<IEnumerable<Entities_Lists.Vue_Ordre_Transport_List>> GetAdresse_ArriveesAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Ordre_Transport_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Ordre_Transports/Adresse_Arrivees",item, this);   
		}

		/// <summary>
		/// Reads the address's Articles segment into Vue_Article_List rows.
		/// </summary>
		public async Task<IEnumerable<Entities_Lists.Vue_Article_List>> GetAdressesAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities_Lists.Vue_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Articles",item, this);   
		}

		/// <summary>
		/// Delivery and loading reads return full Ordre_Transport_Contenu entities rather than a
		/// list view. They sit under the singular Ordre_Transport_Contenu segment and end in
		/// Adresse_Livraisons or Adresse_Chargements.
		/// </summary>
		public async Task<IEnumerable<Entities.Ordre_Transport_Contenu>> GetAdresse_LivraisonsAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities.Ordre_Transport_Contenu>($"{ApiItemName}/{item?.Identifiant ?? 0}/Ordre_Transport_Contenu/Adresse_Livraisons",item, this);   
		}

		public async Task<IEnumerable<Entities.Ordre_Transport_Contenu>> GetAdresse_ChargementsAsync(Entities.Adresse item)
        {
            return await GetListOnlyIfConnectedAndItemNotNull<Entities.Ordre_Transport_Contenu>($"{ApiItemName}/{item?.Identifiant ?? 0}/Ordre_Transport_Contenu/Adresse_Chargements",item, this);   
		}

    }
}
