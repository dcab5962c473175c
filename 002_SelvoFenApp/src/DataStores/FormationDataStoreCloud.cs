/*
 * Extends the training store with an analytic list read from a fixed Formations_Analyse route,
 * plus a query named for an employee and a date. Both methods go through the connected-only list
 * helper.
 */
namespace SelvoFen.App.DataStores
{
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Entities_Views;
	using System.Collections.Generic;
	using System.Threading.Tasks;

public class FormationDataStoreCloud : BaseDataStoreCloud<Formation, Vue_Formation_List>
    {
        public FormationDataStoreCloud() : base("Formations", x => x.Identifiant)
        { }

public async Task<IEnumerable<Vue_Formation_List_Analytique>> GetVue_Formation_List_AnalytiqueAsync()
		{
            // No id is involved: the whole analytic list comes from a single route and is typed as
            // Vue_Formation_List_Analytique.
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Formation_List_Analytique>(ApiItemName + "/Formations_Analyse", this);
		}
public async Task<IEnumerable<Vue_Formation_List>> GetFormationWithSalarieDateAsync(long idsalarie, System.DateTime date)
		{
            return await BaseDataStoreCloud.GetListOnlyIfConnected<Vue_Formation_List>(ApiItemName + "/GetFormationWithSalarieDate", this);
		}

   }
}
