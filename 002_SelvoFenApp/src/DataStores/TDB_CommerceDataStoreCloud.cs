/*
 * Fetches sales dashboard rows through the NoTable base, which takes only the API name. Every
 * filter is encoded as a positional path segment of one GET route.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;

namespace SelvoFen.App.DataStores
{
    public class TDB_CommerceDataStoreCloud : BaseDataStoreCloudNoTable<TDB_Commerce>
    {
        public TDB_CommerceDataStoreCloud() : base("TDB_Commerces") { }

        public async Task<IEnumerable<TDB_Commerce>> GetItemsWithDatesSalarieSecteurAsync(System.DateTime? debut = default, System.DateTime? fin = default, long? salarie = 0, long? secteur = 0, long? famille = 0, long? marque = 0, long? fournisseur = 0, string article = "", long? client = 0, long? groupe = 0, bool mom = true)
        {
            // Null dates become today without time. Null ids become 0, and a null or empty article
            // becomes the literal text isnull(Article,0). The flag mom is written as True or
            // False. The order of the segments is fixed.
            return await GetListOnlyIfConnected<TDB_Commerce>($"{ApiItemName}/GetItems/{DateTimeConverter.ConvertForUrlWithoutTime(debut ?? System.DateTime.Now)}/{DateTimeConverter.ConvertForUrlWithoutTime(fin ?? System.DateTime.Now)}/{salarie ?? 0}/{secteur ?? 0}/{famille ?? 0}/{marque ?? 0}/{fournisseur ?? 0}/{((article ?? "") == "" ? "isnull(Article,0)" : article)}/{client ?? 0}/{groupe ?? 0}/{mom}", this);
        }

    }
}
