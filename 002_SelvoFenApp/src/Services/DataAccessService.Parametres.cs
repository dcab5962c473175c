/*
 * Adds to DataAccessService the parameter store, built once on the first read of
 * ParametreDataStore and reused for every later read.
 */
using System;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        private readonly Lazy<ParametreDataStoreCloud> ParametreDataStoreCloudInstance = new Lazy<ParametreDataStoreCloud>(() => new ParametreDataStoreCloud());

        public ParametreDataStoreCloud ParametreDataStore => ParametreDataStoreCloudInstance.Value;
    }
}
