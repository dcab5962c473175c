/*
 * Cloud store for Type_Remise records that also fetches the Vue_Budget_List rows of one record
 * through a sub-path under ApiItemName.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;


namespace SelvoFen.App.DataStores
{
	public class Type_RemiseDataStoreCloud : BaseDataStoreCloud<Type_Remise,Vue_Type_Remise_List>
	{
        public Type_RemiseDataStoreCloud() :  base("Type_Remises", x => (long)(x?.Identifiant)) { }

        public async Task<IEnumerable<Vue_Budget_List>> GetBudgetsAsync(Type_Remise? item)
        {
            // Identifiant 3 builds ApiItemName + "/3/Budgets"; a null item turns into segment 0
            // and is passed on to the helper unchanged.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Budget_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Budgets", item, this);

        }
    }
}
