/*
 * Data store for Super_Budget_Budget rows. It adds two filters that fetch those rows by the id of
 * either side, a Super_Budget or a Budget.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Super_Budget_BudgetDataStoreCloud : BaseDataStoreCloud<Super_Budget_Budget, Vue_Super_Budget_Budget_List>
	{
		public Super_Budget_BudgetDataStoreCloud() : base("Super_Budget_Budgets", x => x.Identifiant) { }

		/// <summary>
		/// A null identifiant becomes 0 through GetValueOrDefault, giving
		/// ApiItemName/Super_Budget/0. No entity is passed here, so the helper without the item
		/// argument is used.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Super_Budget_Budget_List>> GetItemsOfSuper_BudgetAsync(long? identifiant)
		{
			return await GetListOnlyIfConnected<Vue_Super_Budget_Budget_List>(ApiItemName + "/Super_Budget/" + identifiant.GetValueOrDefault(),this);
		}
		/// <summary>
		/// Same as the Super_Budget filter, with the id placed after a Budget segment instead.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Super_Budget_Budget_List>> GetItemsOfBudgetAsync(long? identifiant)
		{
			return await GetListOnlyIfConnected<Vue_Super_Budget_Budget_List>(ApiItemName + "/Budget/" + identifiant.GetValueOrDefault(),this);
		}
	}
}
