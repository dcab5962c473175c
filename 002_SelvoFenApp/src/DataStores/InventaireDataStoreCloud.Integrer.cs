using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.DataStores
{
    /// <summary>
    /// Integration of an inventory's discrepancies into the stock, one kind at a time: the
    /// server applies the movements of the discrepancies posted to "Inventaires/{id}/Integrer...";
    /// true when it did.
    /// </summary>
    public partial class InventaireDataStoreCloud
    {
        public async Task<bool> IntegrerComparaison_Inventaire_ErrorAdresseAsync(Inventaire item, IEnumerable<Comparaison_Inventaire_ErrorAdresse> erreurs)
        {
            return await PostAsync<bool, List<Comparaison_Inventaire_ErrorAdresse>>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/IntegrerComparaison_Inventaire_ErrorAdresse", erreurs?.ToList(), this);
        }

        public async Task<bool> IntegrerComparaison_Inventaire_ErrorLotAsync(Inventaire item, IEnumerable<Comparaison_Inventaire_ErrorLot> erreurs)
        {
            return await PostAsync<bool, List<Comparaison_Inventaire_ErrorLot>>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/IntegrerComparaison_Inventaire_ErrorLot", erreurs?.ToList(), this);
        }

        public async Task<bool> IntegrerComparaison_Inventaire_ErrorQuantiteAsync(Inventaire item, IEnumerable<Comparaison_Inventaire_ErrorQuantite> erreurs)
        {
            return await PostAsync<bool, List<Comparaison_Inventaire_ErrorQuantite>>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/IntegrerComparaison_Inventaire_ErrorQuantite", erreurs?.ToList(), this);
        }

        public async Task<bool> IntegrerComparaison_Inventaire_ErrorPalettePlusExistanteAsync(Inventaire item, IEnumerable<Comparaison_Inventaire_ErrorPalettePlusExistante> erreurs)
        {
            return await PostAsync<bool, List<Comparaison_Inventaire_ErrorPalettePlusExistante>>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/IntegrerComparaison_Inventaire_ErrorPalettePlusExistante", erreurs?.ToList(), this);
        }

        public async Task<bool> IntegrerComparaison_Inventaire_ErrorNouvellePaletteAsync(Inventaire item, IEnumerable<Comparaison_Inventaire_ErrorNouvellePalette> erreurs)
        {
            return await PostAsync<bool, List<Comparaison_Inventaire_ErrorNouvellePalette>>(ApiItemName + "/" + (item?.Identifiant ?? 0) + "/IntegrerComparaison_Inventaire_ErrorNouvellePalette", erreurs?.ToList(), this);
        }
    }
}
