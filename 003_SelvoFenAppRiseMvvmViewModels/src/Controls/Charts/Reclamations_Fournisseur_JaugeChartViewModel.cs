/*
 * Shows supplier complaints against the number of supplier orders, as a gauge for one starting
 * date. The constructor builds the Indicator with its limit, sets the texts and colour, and
 * reloads through UpdateDataCharts whenever DateDepart later changes. LoadDataCharts awaits two
 * reads from the indicators store, the maximum and then the value, both for DateDepart.
 * OpenDetailAsync opens the supplier detail window with that same date.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts.Indicators;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using ReactiveUI;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts
{
    /// <summary>
    /// Gauge for complaints charged to suppliers, compared with a 4% limit like the transport gauge.
    /// </summary>
    public class Reclamations_Fournisseur_JaugeChartViewModel : ObservableChartViewModel
    {
        /// <summary>
        /// Bound by the view; LoadDataCharts writes into this instance instead of creating a new
        /// one.
        /// </summary>
        Indicator_PourcentageLimite _Indicator;
        [ReactiveUI.Fody.Helpers.Reactive]
        public Indicator_PourcentageLimite Indicator { get => _Indicator; set => this.RaiseAndSetIfChanged(ref _Indicator, value); }

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        public Reclamations_Fournisseur_JaugeChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh, currentPageToRefresh)
        {
            // The third argument matches the 4% limit in the title.
            Indicator = new Indicator_PourcentageLimite(string.Empty, string.Empty, 4, 7.5);
            DateDepart = DateTime.Today;
            Title = "Réclamations Fournisseur - SEUIL 4%";
            Subtitle = "Réclamations Imputation Fournisseur / Nb commandes fournisseur";
            BackgroundBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#794DE8");
            // Only a later change of the date reloads the figures; the first load is the base one.
            this.WhenAnyValue(x => x.DateDepart).Skip(1).Subscribe(async x => await UpdateDataCharts());

            // Runs after the indicator, date and subscription are set up.
            EndConstructor();
        }

        /// <summary>
        /// Charge les données à afficher dans le graphique
        /// </summary>
        public override async Task LoadDataCharts()
        {
            // Raised before the first read and lowered after the second, so both reads fall inside
            // the refresh state.
            IsInRefresh = true;
            Indicator.Max = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsFournisseurMax(DateDepart);
            Indicator.Valeur = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsFournisseurValue(DateDepart);
            IsInRefresh = false;
        }

        public void OpenDetailAsync()
        {
            // Passing DateDepart keeps the detail on the period the gauge shows.
            Window_Displayer_Service.Current.Get<ShowDetailIndicateurFournisseurViewModel>(Window_Displayer_Service_Keys.Afficher_Detail_TDBFournisseur, DateDepart);
        }
    }
}
