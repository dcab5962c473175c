/*
 * Binds Option_Dollar to the "Option_Dollars" route and gives BaseDataStoreCloud Identifiant as
 * its key selector.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class Option_DollarDataStoreCloud : BaseDataStoreCloud<Option_Dollar, Vue_Option_Dollar_List>
    {
        public Option_DollarDataStoreCloud() : base("Option_Dollars", x => x.Identifiant)
        { }
    }
}
