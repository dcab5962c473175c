/*
 * Imports depot and transport cost data into the article being edited, reading through the
 * DataAccessService.Current stores. ImportDepot follows the default depot to its address and
 * country to fill Dep_Depot, and Import_Cout_Transport derives a pallet count to pick a transport
 * cost entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Telerik.Windows.Data;
using static SelvoFen.App.Rise.Mvvm.Utilities.Generic.Helper;
using Splat;
using SelvoFen.Extensions;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise;
using SelvoFen.App.Rise.Mvvm;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class ArticleEditItemViewModel : BaseBase_ArticleEditItemViewModel<Article>
    { 
        public async Task ImportDepot()
        {
            // When no depot is flagged default, depotDefaut is null and the address is looked up
            // with id 0.
            var depotDefaut = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false)).FirstOrDefault(x => x.IsDefault);
            var adresseDepot = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(depotDefaut?.Adresse ?? 0);

            // Si l'adresse du dépôt a un code postal, on se base dessus
            if (adresseDepot?.Code_Postal?.Length >= 2)
            {
                // On récupère le pays mappé dans l'application
                var paysInformation = await DataAccessService.Current.PaysDataStore.GetViewItemAsync(adresseDepot?.Pays ?? 0);

                // For country code FR and postal code 75001, Dep_Depot becomes FR75.
                if (paysInformation != null)
                {
                    // On note son code suivi du département
                    Dep_Depot.Value = paysInformation.Code + adresseDepot.Code_Postal.Substring(0, 2);
                    return;
                }
            }

            // Reached when the address, a two-character postal code or the country is missing.
            Dep_Depot.Value = string.Empty;
        }

        public async Task Import_Cout_Transport()
        {
            // For example, 10 / 30 * 33 = 11 selects Nombre_Palette 11; halves round to even, and
            // a zero UVC_Palette_Camion yields Infinity or NaN, matching nothing.
            var detail_selected = (await GetAvailableCout_Transport()).FirstOrDefault(y =>
                y.Nombre_Palette == Math.Round(
                    (UVC_Palette_Camion_Appro.Value.GetValueOrDefault() * 1.0) / UVC_Palette_Camion.Value.GetValueOrDefault() * 33.0, 0));
        }
    }
}
