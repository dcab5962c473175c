/*
 * Store for Plan_Controle records under the resource name "Plan_Controles", with a selector that
 * reads each record's Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Plan_ControleDataStoreCloud : BaseDataStoreCloud<Plan_Controle, Vue_Plan_Controle_List>
    {
        public Plan_ControleDataStoreCloud()
            : base("Plan_Controles", (x) => x.Identifiant)
        {
        }
    }
}
