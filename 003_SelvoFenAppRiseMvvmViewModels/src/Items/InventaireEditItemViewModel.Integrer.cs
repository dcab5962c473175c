using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The selected discrepancies of each kind are integrated by the server (the inventory
    /// store's Integrer* calls).
    /// </summary>
    public partial class InventaireEditItemViewModel
    {
        private async Task IntegrerComparaison_Inventaire_ErrorAdresseAsync()
        {
            await DataAccessService.Current.InventaireDataStore.IntegrerComparaison_Inventaire_ErrorAdresseAsync(AssociatedItem, Comparaison_Inventaire_ErrorAdresse.Where(x => x.Selected).Select(x => x.Item));
        }

        private async Task IntegrerComparaison_Inventaire_ErrorLotAsync()
        {
            await DataAccessService.Current.InventaireDataStore.IntegrerComparaison_Inventaire_ErrorLotAsync(AssociatedItem, Comparaison_Inventaire_ErrorLot.Where(x => x.Selected).Select(x => x.Item));
        }

        private async Task IntegrerComparaison_Inventaire_ErrorQuantiteAsync()
        {
            await DataAccessService.Current.InventaireDataStore.IntegrerComparaison_Inventaire_ErrorQuantiteAsync(AssociatedItem, Comparaison_Inventaire_ErrorQuantite.Where(x => x.Selected).Select(x => x.Item));
        }

        private async Task IntegrerComparaison_Inventaire_ErrorPalettePlusExistanteAsync()
        {
            await DataAccessService.Current.InventaireDataStore.IntegrerComparaison_Inventaire_ErrorPalettePlusExistanteAsync(AssociatedItem, Comparaison_Inventaire_ErrorPalettePlusExistante.Where(x => x.Selected).Select(x => x.Item));
        }

        private async Task IntegrerComparaison_Inventaire_ErrorNouvellePaletteAsync()
        {
            await DataAccessService.Current.InventaireDataStore.IntegrerComparaison_Inventaire_ErrorNouvellePaletteAsync(AssociatedItem, Comparaison_Inventaire_ErrorNouvellePalette.Where(x => x.Selected).Select(x => x.Item));
        }
    }
}
