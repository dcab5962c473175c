using SelvoFen.Entities;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Store of the product code (PML) lines; the resource name "Detail_Code_Produits" is the first
    /// segment of every path.
    /// </summary>
    public class Detail_Code_ProduitDataStoreCloud : BaseDataStoreCloudOnlyRead<Detail_Code_Produit>
    {
        private readonly ConcurrentDictionary<long, Detail_Code_Produit> kept = new ConcurrentDictionary<long, Detail_Code_Produit>();

        public Detail_Code_ProduitDataStoreCloud() : base("Detail_Code_Produits", x => x.Identifiant)
        { }

        /// <summary>
        /// The line, read once and kept for the next calls; a line not found is not kept.
        /// </summary>
        public async Task<Detail_Code_Produit> GetCacheItemAsync(long id)
        {
            if (kept.TryGetValue(id, out var item))
                return item;

            item = await GetItemAsync(id).ConfigureAwait(false);
            if (item != null)
                kept[id] = item;
            return item;
        }
    }
}
