using SelvoFen.Entities;
using SelvoFen.Entities_Lists;


namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Link table keyed on the pair CPV and Client, hence the two key selectors of the NN base.
    /// </summary>
    public class CPV_ClientDataStoreCloud : BaseDataStoreCloudNN<CPV_Client, Vue_CPV_Client_List>
    {
        /// <summary>
        /// Format One : If you have same key constructor
        /// </summary>

        public CPV_ClientDataStoreCloud()
            : base("CPV_Clients", x => x.CPV, x => x.Client)
        {
        }
    }
}
