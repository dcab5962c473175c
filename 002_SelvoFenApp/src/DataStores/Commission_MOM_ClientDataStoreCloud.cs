/*
 * Binds the two-key store base to Commission_MOM_Clients, identifying records by Commission_MOM
 * and Client rather than a single Identifiant.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public class Commission_MOM_ClientDataStoreCloud : BaseDataStoreCloudNN<Commission_MOM_Client, Vue_Commission_MOM_Client_List>
    {
        public Commission_MOM_ClientDataStoreCloud() :
            base("Commission_MOM_Clients", keyPart1: x => x.Commission_MOM, keyPart2: x => x.Client)
        {

        }
    }
}
