/*
 * Data store for Type_Budget records. It adds one lookup of the budgets that use a given type.
 */
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
	public class Type_BudgetDataStoreCloud : BaseDataStoreCloud<Type_Budget, Vue_Type_Budget_List>
	{
		public Type_BudgetDataStoreCloud() : base("Type_Budgets", x => x.Identifiant) { }

		/// <summary>
		/// Same route shape as the Super_Budget lookup, but the id here is a Type_Budget's. A null
		/// item gives 0.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<Vue_Budget_List>> GetBudgetsAsync(Type_Budget item)
		{
			return await GetListOnlyIfConnectedAndItemNotNull<Vue_Budget_List>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/Budgets", item, this);
		}
	}
}
