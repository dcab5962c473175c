/*
 * Store for the link between a dated contract and a client; the two selectors make Contrat_Date
 * and Client its paired key.
 */
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    //class to read contrat, assure NN operation
    public class Contrat_Date_ClientDataStoreCloud : BaseDataStoreCloudNN<Contrat_Date_Client, Vue_Contrat_Date_Client_List>
    {

        #region CreateContrat_Date_Client

        public Contrat_Date_ClientDataStoreCloud() : base("Contrat_Date_Clients", x => x.Contrat_Date, y => y.Client)
        {




        }

        #endregion
    }
}
