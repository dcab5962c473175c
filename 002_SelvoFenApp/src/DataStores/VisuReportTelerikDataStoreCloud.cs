/*
 * Binds VisuReportTelerik and its list view to the shared cloud base, keyed by Identifiant, adding
 * no calls.
 */
using SelvoFen.Entities;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.App.Services;
using SelvoFen.Strings;

namespace SelvoFen.App.DataStores
{
    public class VisuReportTelerikDataStoreCloud : BaseDataStoreCloud<SelvoFen.Entities.VisuReportTelerik, Entities_Lists.Vue_VisuReportTelerik_List>
    {
        public VisuReportTelerikDataStoreCloud() : base("VisuReportTeleriks", x => x.Identifiant) { }
    }
}
