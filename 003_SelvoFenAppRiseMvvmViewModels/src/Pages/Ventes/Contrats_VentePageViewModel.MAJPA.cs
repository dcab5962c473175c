using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public partial class Contrats_VentePageViewModel
    {
        /// <summary>
        /// The "MAJ Prix" action of the right-click menu: reloads the purchase price of the lines
        /// of the selected contracts whose article the user picks, as "Reload Prix Achat" of
        /// ReloadActifAsync does, then reads the list again. Nothing happens when the picker is
        /// cancelled.
        /// </summary>
        protected async Task MAJPAAsync()
        {
            if (SelectedItems == null)
                return;

            var ids = SelectedItems.Select(x => x.Identifiant).ToList();
            var result = Window_Displayer_Service.Current.Get<Choix_Details_TarifViewModel>(Window_Displayer_Service_Keys.Choix_Details_Tarif_Vente);
            if (!result.Result)
                return;

            var articles = result.List.Where(arti => arti.Selected).Select(arti => arti.Item.Identifiant).ToList();
            foreach (var id in ids)
            {
                var contrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(id);
                if (contrat != null)
                {
                    await MAJCVPAAsync(contrat, articles);
                }
            }
            await SearchCommandAsync();
        }
    }
}
