/*
 * Fetches the twelve lists linked to one Categorie from the remote API, each through
 * GetListOnlyIfConnectedAndItemNotNull. Every route is "{ApiItemName}/{Identifiant}/suffix", where
 * the suffix names the related list and the generic argument names the row type the response is
 * read as. Adding a related list means copying one method and changing the suffix and the row type
 * together.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using Splat;

namespace SelvoFen.App.DataStores
{
	public class CategorieDataStoreCloud : BaseDataStoreCloud<Categorie, Vue_Categorie_List>
	{
		/// <summary>
		/// "Categories" is the resource name handed to the base, and Identifiant is the key
		/// selector applied to each Categorie.
		/// </summary>
		public CategorieDataStoreCloud() : base("Categories", (x) => x.Identifiant)
		{
		}

		public async Task<IEnumerable<Vue_Adresse_Depot_List>> GetAdresse_DepotsAsync(Categorie item)
		{
			// For Identifiant 3 the path is "{ApiItemName}/3/Adresse_Depots"; when item is null
			// the path gets 0, but the null item is still handed to the helper.
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Adresse_Depot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Adresse_Depots", item, this);
		}

		public async Task<IEnumerable<Vue_Article_List>> GetArticlesAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Articles", item, this);
		}

		public async Task<IEnumerable<Vue_Veille_Sanitaire_List>> GetVeille_SanitairesAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Veille_Sanitaire_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Veille_Sanitaires", item, this);
		}

		public async Task<IEnumerable<Vue_Sous_Categorie_List>> GetSous_CategoriesAsync(Categorie item)
		{
			// Each call awaits the helper directly and returns its sequence unchanged; nothing is
			// cached or filtered in this class.
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Sous_Categorie_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Sous_Categories", item, this);
		}

		public async Task<IEnumerable<Vue_Mouvement_Interne_List>> GetDetail_Mouvement_InternesAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Mouvement_Interne_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Mouvement_Internes", item, this);
		}

		public async Task<IEnumerable<Vue_Detail_Commande_Client_List>> GetDetail_Commande_ClientsAsync(Categorie item)
		{
			// The Detail_ methods from here down all follow the same route shape, differing only
			// in suffix and row type.
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Clients", item, this);
		}

		public async Task<IEnumerable<Vue_Detail_Commande_Fournisseur_List>> GetDetail_Commande_FournisseursAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Commande_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Commande_Fournisseurs", item, this);
		}

		public async Task<IEnumerable<Vue_Detail_Conteneur_List>> GetDetail_ConteneursAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Conteneur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Conteneurs", item, this);
		}

		public async Task<IEnumerable<Vue_Detail_Contrat_Vente_List>> GetDetail_Contrat_VentesAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Vente_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Ventes", item, this);
		}

		public async Task<IEnumerable<Vue_Detail_Facture_Client_List>> GetDetail_Facture_ClientsAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Clients", item, this);
		}

		public async Task<IEnumerable<Vue_Detail_Facture_Fournisseur_List>> GetDetail_Facture_FournisseursAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Facture_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Facture_Fournisseurs", item, this);
		}

		public async Task<IEnumerable<Vue_Detail_Lot_List>> GetDetail_LotsAsync(Categorie item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Lot_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Lots", item, this);
		}

		public async Task<IEnumerable<Vue_Detail_Contrat_Achat_List>> GetDetail_Contrat_AchatsAsync(Categorie item)
		{
			// Every method computes item?.Identifiant ?? 0 itself, so callers need no null check
			// on item just to build the path.
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Detail_Contrat_Achat_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Detail_Contrat_Achats", item, this);
		}


	}
}
