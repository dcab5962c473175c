/*
 * Store for ComAchat–Salarie link records on the NN base, which takes two selectors, ComAchat and
 * Salarie, in place of one Identifiant.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class ComAchat_SalarieDataStoreCloud : BaseDataStoreCloudNN<ComAchat_Salarie, Vue_ComAchat_Salarie_List>
    {
        public ComAchat_SalarieDataStoreCloud() : base("ComAchat_Salaries", x => x.ComAchat, x => x.Salarie) { }

    }
}
