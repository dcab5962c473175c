using System;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        private readonly Lazy<TVAsDataStoreCloud> TVAsDataStoreCloudInstance = new Lazy<TVAsDataStoreCloud>(() => new TVAsDataStoreCloud());
        private readonly Lazy<Post_ClientDataStoreCloud> Post_ClientDataStoreCloudInstance = new Lazy<Post_ClientDataStoreCloud>(() => new Post_ClientDataStoreCloud());

        public TVAsDataStoreCloud TVAsDataStore => TVAsDataStoreCloudInstance.Value;
        public Post_ClientDataStoreCloud Post_ClientDataStore => Post_ClientDataStoreCloudInstance.Value;
    }
}
