/*
 * Cloud store for Type_Plan_Controle records that adds one query for the Vue_Plan_Controle_List
 * rows of a given record, addressed as a sub-path under ApiItemName.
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
	public class Type_Plan_ControleDataStoreCloud : BaseDataStoreCloud<Type_Plan_Controle,Vue_Type_Plan_Controle_List>
	{
        public Type_Plan_ControleDataStoreCloud() :  base("Type_Plan_Controles", x => (long)(x?.Identifiant)) { }

        public async Task<IEnumerable<Vue_Plan_Controle_List>> GetPlan_ControlesAsync(Type_Plan_Controle? item)
        {
            // Identifiant 7 gives ApiItemName + "/7/Plan_Controles"; a null item still builds a
            // path with 0, and the item itself goes to the helper as well.
            return await GetListOnlyIfConnectedAndItemNotNull<Vue_Plan_Controle_List>(ApiItemName + "/" + (item?.Identifiant ?? 0).ToString() + "/Plan_Controles", item, this);

        }
    }
}
