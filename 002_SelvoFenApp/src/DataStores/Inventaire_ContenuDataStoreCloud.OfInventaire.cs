using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.DataStores
{
    public partial class Inventaire_ContenuDataStoreCloud
    {
        /// <summary>
        /// The lines of an inventory (list rows), only those at the address given (its label)
        /// when one is.
        /// </summary>
        public async Task<IEnumerable<Vue_Inventaire_Contenu_List>> GetItemsAsync(string adresse, long inventaire, bool force)
        {
            return (await GetViewItemsAsync(force))?.Where(x => x.Inventaire == inventaire && (adresse == null || x.MappedInformation_Adresse_Depot == adresse)).ToList();
        }
    }
}
