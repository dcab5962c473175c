/*
 * Fetches lists linked to one budget from the remote API; each route joins ApiItemName, the
 * budget's Identifiant and a suffix naming the related list.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Splat;
using System;
using System.Reactive.Linq;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class BudgetDataStoreCloud : BaseDataStoreCloud<Budget, Vue_Budget_List>
	{
		public BudgetDataStoreCloud() : base("Budgets", (x) => x.Identifiant)
		{
		}

		public async Task<IEnumerable<Vue_Budget_Article_List>> GetBudget_ArticlesAsync(Budget item)
		{
			// For Identifiant 42 this requests "{ApiItemName}/42/Budget_Articles"; a null item
			// puts 0 in the path, and the item itself is also passed along, so the helper receives
			// the null.
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Budget_Article_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Budget_Articles", item, this);
		}

		public async Task<IEnumerable<Vue_Facture_Client_List>> GetFacture_ClientsAsync(Budget item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Client_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Facture_Clients", item, this);
		}

		public async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetFacture_FournisseursAsync(Budget item)
		{
			return await BaseDataStoreCloud.GetListOnlyIfConnectedAndItemNotNull<Vue_Facture_Fournisseur_List>($"{ApiItemName}/{item?.Identifiant ?? 0}/Facture_Fournisseurs", item, this);
		}
	}
}
