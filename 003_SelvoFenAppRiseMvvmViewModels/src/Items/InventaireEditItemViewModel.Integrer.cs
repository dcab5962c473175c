using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// The selected discrepancies of each kind are integrated one row at a time through the
    /// inventory's movement methods (piece Movements): a wrong address moves the pallet to the address
    /// found (EntreeInterne), a wrong quantity and a pallet no longer found are corrected by the
    /// row's difference (CorrectionInterne; a pallet no longer found comes down to zero), a new
    /// pallet is created at its address with its entry movement (CreateNewPaletteAsync). A row
    /// without an identifier reaches those methods as 0, which they treat as no record. A wrong
    /// lot has no such method (a row holds neither the address id nor the quantity), so it is
    /// still posted to the inventory store's IntegrerComparaison_Inventaire_ErrorLotAsync.
    /// </summary>
    public partial class InventaireEditItemViewModel
    {
        private async Task IntegrerComparaison_Inventaire_ErrorAdresseAsync()
        {
            foreach (var erreur in Comparaison_Inventaire_ErrorAdresse.Where(x => x.Selected).Select(x => x.Item))
                await EntreeInterne(erreur.NouvelIdAdresse_Depot ?? 0, erreur.PaletteId ?? 0, erreur.CommentaireCorrection);
        }

        private async Task IntegrerComparaison_Inventaire_ErrorLotAsync()
        {
            await DataAccessService.Current.InventaireDataStore.IntegrerComparaison_Inventaire_ErrorLotAsync(AssociatedItem, Comparaison_Inventaire_ErrorLot.Where(x => x.Selected).Select(x => x.Item));
        }

        private async Task IntegrerComparaison_Inventaire_ErrorQuantiteAsync()
        {
            foreach (var erreur in Comparaison_Inventaire_ErrorQuantite.Where(x => x.Selected).Select(x => x.Item))
                await CorrectionInterne(erreur.PaletteId ?? 0, erreur.DifferenceQuantite, erreur.CommentaireCorrection);
        }

        private async Task IntegrerComparaison_Inventaire_ErrorPalettePlusExistanteAsync()
        {
            foreach (var erreur in Comparaison_Inventaire_ErrorPalettePlusExistante.Where(x => x.Selected).Select(x => x.Item))
                await CorrectionInterne(erreur.PaletteId ?? 0, erreur.DifferenceQuantite, erreur.CommentaireCorrection);
        }

        /// <summary>
        /// CreateNewPaletteAsync already places the pallet at the row's address, so no
        /// EntreeInterne follows. A row without a DLUO gives a new lot the default date.
        /// </summary>
        private async Task IntegrerComparaison_Inventaire_ErrorNouvellePaletteAsync()
        {
            foreach (var erreur in Comparaison_Inventaire_ErrorNouvellePalette.Where(x => x.Selected).Select(x => x.Item))
                await CreateNewPaletteAsync(erreur.AdresseDepotId ?? 0, erreur.ArticleId ?? 0, erreur.SSCC, erreur.Lot, erreur.DLUO.GetValueOrDefault(), erreur.QuantiteUVC, erreur.CommentaireCorrection);
        }
    }
}
