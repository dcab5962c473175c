/*
 * Lists stock per article over a date range for one depot, as a page built on the shared CRUD page
 * base. The header load fills the depot list and picks a starting depot. The item load then
 * queries the stock view with the chosen dates and depot and sorts the rows.
 */
using DynamicData.Binding;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using Microsoft.Win32;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks
{
    public class StockFromArticlesPeriodePageViewModel : CrudPageViewModel<Vue_Stock_Article_List_Periode>
    {
        #region Propriétés bindées

        [Reactive] public DateTime DateDebut { get; set; }
        [Reactive] public DateTime DateFin { get; set; }
        [Reactive] public Vue_Depot_List DepotSelectionne { get; set; }

        [Reactive] public List<Vue_Depot_List> List_Depot { get; set; }

        #endregion Propriétés bindées

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.StockEditer;

        #region Chargements

        protected override async Task LoadHeaderZoneAsync()
        {
            List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync(false)).ToList();
            // Uses the shell's current depot, matched by identifier, when one is set; otherwise
            // uses the depot flagged as default. If nothing matches, the selection stays null.
            DepotSelectionne = List_Depot.FirstOrDefault(x => ShellViewModel.Current.SelectedDepot != null
                ? x.Identifiant == ShellViewModel.Current.SelectedDepot?.Identifiant
                : x.IsDefault);
        }

        protected override async Task<IEnumerable<Vue_Stock_Article_List_Periode>> GetAllItemsAsync(CancellationToken cts)
        {
            // With no depot selected, 0 is sent as the depot identifier.
            var d = await DataAccessService.Current.Vue_Stock_Articles_List_PeriodeDataStore.Get_A_Date_And_DepotAsync(DateDebut, DateFin, DepotSelectionne?.Identifiant ?? 0);
            // A null result is returned as null. Rows sort by depot, then article code, so depot A
            // code 2 comes before depot B code 1.
            return d?
                .OrderBy(x => x.Depot)
                .ThenBy(x => x.Code_Article);
        }

        #endregion Chargements
    }
}
