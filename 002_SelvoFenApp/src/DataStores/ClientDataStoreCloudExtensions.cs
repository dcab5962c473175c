using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.Entities;

namespace SelvoFen.App
{
    /// <summary>
    /// A client read by a nullable identifier (a contract's Client): none without one.
    /// An extension, so that calls with a long keep binding to the store's GetItemAsync(long, bool).
    /// </summary>
    public static class ClientDataStoreCloudExtensions
    {
        public static async Task<Client> GetItemAsync(this ClientDataStoreCloud store, long? id)
        {
            if (!id.HasValue)
                return null;
            return await store.GetItemAsync(id.Value);
        }
    }
}
