/*
 * Data store for Super_Budget records, keyed by Identifiant. It adds one lookup of the Budget list
 * rows attached to a given Super_Budget.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Super_BudgetDataStoreCloud : BaseDataStoreCloud<Super_Budget, Vue_Super_Budget_List>
	{
		public Super_BudgetDataStoreCloud() : base("Super_Budgets", x => x.Identifiant) { }

		/// <summary>
		/// Path is ApiItemName/{id}/Budgets. A null item gives id 0, and the item is passed on to
		/// the helper as well.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Budget_List>> GetBudgetsAsync(Super_Budget item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Budget_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Budgets", item, this);
		}
	}
}
