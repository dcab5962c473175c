/*
 * Adds to DataAccessService three independent cloud stores: TVAs, Post_Client and Frais_Rep.
 */
using System;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        /// <summary>
        /// Lazy with a factory builds each store once, even when two threads read its property for
        /// the first time together. A store whose property is never read is never constructed.
        /// </summary>
        private readonly Lazy<TVAsDataStoreCloud> TVAsDataStoreCloudInstance = new Lazy<TVAsDataStoreCloud>(() => new TVAsDataStoreCloud());
        private readonly Lazy<Post_ClientDataStoreCloud> Post_ClientDataStoreCloudInstance = new Lazy<Post_ClientDataStoreCloud>(() => new Post_ClientDataStoreCloud());
        private readonly Lazy<Frais_RepDataStoreCloud> Frais_RepDataStoreCloudInstance = new Lazy<Frais_RepDataStoreCloud>(() => new Frais_RepDataStoreCloud());

        public TVAsDataStoreCloud TVAsDataStore => TVAsDataStoreCloudInstance.Value;
        public Post_ClientDataStoreCloud Post_ClientDataStore => Post_ClientDataStoreCloudInstance.Value;
        public Frais_RepDataStoreCloud Frais_RepDataStore => Frais_RepDataStoreCloudInstance.Value;
    }
}
