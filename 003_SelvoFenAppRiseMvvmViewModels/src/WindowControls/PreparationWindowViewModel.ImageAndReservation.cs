/*
 * Loads the picture and palette quantities for an order detail line, and lets the user pick a
 * palette to reserve by hand. The picture comes in two lookups: first the article view, then the
 * file its photo points to. The picture is cleared when there is no line or no photo reference.
 * Manual reservation works out a date limit from the client's contract and opens a palette
 * selection window. The current palette is kept unless that window reports a positive result.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    using SelvoFen.App.DataStores;
    using SelvoFen.App.Extensions.Entities;
    using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
    using SelvoFen.App.Services;
    using SelvoFen.Entities;
    using SelvoFen.Entities.Base;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Entities_Lists_Light;
    using SelvoFen.Entities_Views;
    using ReactiveUI;
    using ReactiveUI.Fody.Helpers;
    using Splat;
    using System;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Linq;

    public partial class PreparationWindowViewModel : ObservableWindowViewModel
    {
        private async void ChargerImageEtContenance(Vue_Detail_Commande_Client_List x)
        {
            if (x != null)
            {
                Vue_Article_List dep = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(x?.Article ?? 0, false);
                // Both totals are products of the line's own PCB fields, e.g. 5 by 8 gives 40.
                PCB_Colis_Palette = x.PCB_Couche_Palette * x.PCB_Couche;
                PCB_UVC_Palette = x.PCB_Colis * x.PCB_Palette;
                if (dep != null && dep.Fichier_Photo.HasValue)
                {
                    Vue_Fichier_List bitmap = await DataAccessService.Current.FichierDataStore.GetViewItemAsync(dep?.Fichier_Photo ?? 0, false);

                    PictureArticle = await bitmap.LoadImageAsync();
                }
                else
                {
                    PictureArticle = null;
                }
            }
            else
            {
                PictureArticle = null;
            }
        }

        public async void ReserverPaletteManuellement()
        {
            // With no palettes in the list, the user is told and nothing is queried or opened.
            if (!listPalettes.Any())
            {
                MessageBoxService.Current.ShowMessageBoxInformation("Aucune Palette disponible dans le dépôt", true);
                return;
            }

            DateTime? dateDluoMin = null;

            var list_Dluo = await DataAccessService.Current.Contrat_DateDataStore.GetContrat_DateWithArticleClient(Detail.Article, Commande_Client?.Client ?? 0);
            // Only a positive contract value sets the limit: delivery date plus that many days,
            // e.g. delivery plus 30. A missing delivery date leaves it null.
            if (list_Dluo != null && list_Dluo.Valeur > 0)
                dateDluoMin = Commande_Client?.Date_Livraison?.AddDays(list_Dluo.Valeur);

            var vmPrepa = Window_Displayer_Service.Current.Get<Selection_Preparation_PaletteViewModel>(Window_Displayer_Service_Keys.Selection_Preparation_Palette, new Tuple<long?, DateTime?, long?>(Detail?.Article, dateDluoMin, Commande_Client?.Client));

            var paletteRetour = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(vmPrepa?.List_Selected?.Identifiant, false);
            PaletteToGo = vmPrepa.Result ? paletteRetour : PaletteToGo;
            vmPrepa = null;
        }
    }
}
