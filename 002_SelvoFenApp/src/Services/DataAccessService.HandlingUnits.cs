/*
 * Adds to DataAccessService the handling-unit store, built by its parameterless constructor on the
 * first read of Unite_De_ManutentionDataStore and reused for every later read.
 */
using System;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        public DataStores.Unite_De_ManutentionDataStoreCloud Unite_De_ManutentionDataStore => Unite_De_ManutentionDataStoreCloudInstance.Value;

        private readonly Lazy<Unite_De_ManutentionDataStoreCloud> Unite_De_ManutentionDataStoreCloudInstance = new Lazy<Unite_De_ManutentionDataStoreCloud>(() => new Unite_De_ManutentionDataStoreCloud());
    }
}
