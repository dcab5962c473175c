/*
 * Shows internal ADV-industry complaints as a limit gauge for one start date. Construction
 * configures the indicator and labels and subscribes to DateDepart, so later date changes call the
 * inherited UpdateDataCharts. LoadDataCharts then fetches the maximum and the internal value from
 * the cloud indicator store. OpenDetailAsync opens the ADV detail window, which this gauge shares
 * with the other ADV gauge.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts.Indicators;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using ReactiveUI;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts
{
    public class Reclamations_Imputation_ADV_INDUS_Interne_JaugeChartViewModel : ObservableChartViewModel
    {
        Indicator_PourcentageLimite _Indicator;
        [ReactiveUI.Fody.Helpers.Reactive]
        public Indicator_PourcentageLimite Indicator { get => _Indicator; set => this.RaiseAndSetIfChanged(ref _Indicator, value); }

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        public Reclamations_Imputation_ADV_INDUS_Interne_JaugeChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh,currentPageToRefresh)
        {
            // The 0.3 here matches the 0.3% threshold in Title; both label arguments are left
            // empty.
            Indicator = new Indicator_PourcentageLimite(string.Empty, string.Empty,0.3,1);
            DateDepart = DateTime.Today;
            Title = "Réclamations ADV Industrie Interne - SEUIL 0.3%";
            Subtitle = "Réclamations Imputation ADV Industrie Interne / Nb lignes commandes Livrées";
            BackgroundBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#794DE8");
            // Skip(1) ignores the value that WhenAnyValue emits on subscription, so this
            // constructor's own DateDepart assignment starts no reload.
            this.WhenAnyValue(x => x.DateDepart).Skip(1).Subscribe(async x => await UpdateDataCharts());

            EndConstructor();
        }

        /// <summary>
        /// Charge les données à afficher dans le graphique
        /// </summary>
        public override async Task LoadDataCharts()
        {
            IsInRefresh = true;
            // The maximum comes from the same ReclamationsImputationsADV_INDUSMax query the
            // non-internal ADV gauge uses; only the value query differs. IsInRefresh stays true
            // across both awaits.
            Indicator.Max = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsADV_INDUSMax(DateDepart);
            Indicator.Valeur = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsADV_INDUSInterneValue(DateDepart);
            IsInRefresh = false;
        }

        public void OpenDetailAsync()
        {
            // The ADV gauges use the same window key and view model, and the integer in the tuple
            // is what sets them apart: 3 here, 1 in the other ADV gauge.
            Window_Displayer_Service.Current.Get<ShowDetailIndicateurADVViewModel>(Window_Displayer_Service_Keys.ShowDetailIndicateurADV, new Tuple<DateTime, int>(DateDepart, 3));

        }
    }
}
