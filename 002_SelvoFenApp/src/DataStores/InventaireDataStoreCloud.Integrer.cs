using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Integration of an inventory's lot discrepancies into the stock: the server applies the
    /// discrepancies posted to "Inventaires/{id}/IntegrerComparaison_Inventaire_ErrorLot"; true
    /// when it did. The other kinds are integrated by the inventory form's own movements.
    /// </summary>
    public partial class InventaireDataStoreCloud
    {
        public async Task<bool> IntegrerComparaison_Inventaire_ErrorLotAsync(Inventaire item, IEnumerable<Comparaison_Inventaire_ErrorLot> erreurs)
        {
            return await PostAsync<bool, List<Comparaison_Inventaire_ErrorLot>>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/IntegrerComparaison_Inventaire_ErrorLot", erreurs?.ToList(), this);
        }
    }
}
