/*
 * Adds to DataAccessService two independent cloud stores, Customer_Foresight and EcxCustomerForm.
 * Each is built on the first read of its own property, and every later read returns that same
 * instance.
 */
using System;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        private readonly Lazy<Customer_ForesightDataStoreCloud> Customer_ForesightDataStoreCloudInstance = new Lazy<Customer_ForesightDataStoreCloud>(() => new Customer_ForesightDataStoreCloud());
        private readonly Lazy<EcxCustomerFormDataStoreCloud> EcxCustomerFormDataStoreCloudInstance = new Lazy<EcxCustomerFormDataStoreCloud>(() => new EcxCustomerFormDataStoreCloud());

        public Customer_ForesightDataStoreCloud Customer_ForesightDataStore => Customer_ForesightDataStoreCloudInstance.Value;
        public EcxCustomerFormDataStoreCloud EcxCustomerFormDataStore => EcxCustomerFormDataStoreCloudInstance.Value;
    }
}
