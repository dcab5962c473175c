/*
 * Cloud data store for MOM_Numero_Ligne_SSCC records, keyed on Identifiant. Beyond the base-class
 * operations it adds one lookup that fetches a single list view by SSCC through the base class's
 * connected-item helper.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    public class MOM_Numero_Ligne_SSCCDataStoreCloud : BaseDataStoreCloud<MOM_Numero_Ligne_SSCC, Vue_MOM_Numero_Ligne_SSCC_List>
    {
        public MOM_Numero_Ligne_SSCCDataStoreCloud()
              : base("MOM_Numero_Ligne_SSCCs", x => x.Identifiant)
        {
        }

        public async Task<Vue_MOM_Numero_Ligne_SSCC_List> GetWithSSCC(string sscc)
        {
            // The SSCC is appended unchanged as the last route segment, so "123" gives ApiItemName
            // + "/withSSCC/123".
            return await GetItemOnlyIfConnected<Vue_MOM_Numero_Ligne_SSCC_List>(ApiItemName + "/" + "withSSCC" + "/" + sscc, this);
        }
    }
}
