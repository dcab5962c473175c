using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;

namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les EcxCustomerForms (fiches client e-marketing)
    ///</summary>
    public class EcxCustomerFormDataStoreCloud : BaseDataStoreCloud<EcxCustomerForm, EcxCustomerForm>
    {
        public EcxCustomerFormDataStoreCloud() :
            base("EcxCustomerForms", _ => _.Identifiant)
        {
        }

        /// <summary>
        /// The form of the e-marketing customer (null when there is none).
        /// </summary>
        public async Task<EcxCustomerForm> GetForm(string customerId)
        {
            return (await GetItemsAsync())?.FirstOrDefault(f => f.CustomerId == customerId);
        }
    }
}
