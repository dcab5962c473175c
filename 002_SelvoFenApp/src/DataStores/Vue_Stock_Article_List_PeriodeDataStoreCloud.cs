/*
 * Store for stock-per-period rows that derives from the no-table base. Its only query filters by a
 * start date, an end date and a depot, all placed in the path.
 */
using SelvoFen.Constants;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using System;
using System.Collections.Generic;

namespace SelvoFen.App.DataStores
{
    public class Vue_Stock_Article_List_PeriodeDataStoreCloud : BaseDataStoreCloudNoTable<Vue_Stock_Article_List_Periode>
    {
        public Vue_Stock_Article_List_PeriodeDataStoreCloud():base("Vue_Stock_Article_Periode") { }
        public async System.Threading.Tasks.Task<IEnumerable<Vue_Stock_Article_List_Periode>> Get_A_Date_And_DepotAsync(DateTime? datedebut, DateTime? datefin, long? depot)
        {
            // Both dates are formatted by DateTimeConverter.ConvertForUrlWithoutTime. A null depot
            // concatenates as an empty string, so the path then ends in "/Depot/".
            return await GetListOnlyIfConnected<Vue_Stock_Article_List_Periode>(ApiItemName + "/Debut/" + DateTimeConverter.ConvertForUrlWithoutTime(datedebut) + "/Fin/" + DateTimeConverter.ConvertForUrlWithoutTime(datefin)+ "/Depot/" + depot , this);
        }

    }
}
