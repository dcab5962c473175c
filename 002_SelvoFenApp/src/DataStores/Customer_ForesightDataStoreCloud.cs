using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    ///<summary>
    ///DataStore pour les Customer_Foresights (contacts prévisionnels d'un account)
    ///</summary>
    public class Customer_ForesightDataStoreCloud : BaseDataStoreCloud<Customer_Foresight, Customer_Foresight>
    {
        public Customer_ForesightDataStoreCloud() :
            base("Customer_Foresights", _ => _.Identifiant)
        {
        }

        /// <summary>
        /// The forecast contacts of the account (none without an account).
        /// </summary>
        public async Task<IEnumerable<Customer_Foresight>> GetCustomer_ForesightsAsync(Account_Description account)
        {
            if (account == null)
                return new List<Customer_Foresight>();
            return (await GetItemsAsync())?.Where(cf => cf.Compte == account.Compte).ToList();
        }
    }
}
