/*
 * Drives a gauge of warehouse-attributed complaints for one start date. The constructor sets up
 * the limit indicator, labels and colour, then watches DateDepart, so any later change of date
 * reloads through the inherited UpdateDataCharts. LoadDataCharts reads the maximum and the current
 * value for that date from the cloud indicator store. OpenDetailAsync opens the warehouse detail
 * window for the same date.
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
    public class Reclamations_Entrepot_JaugeChartViewModel : ObservableChartViewModel
    {
        Indicator_PourcentageLimite _Indicator;
        [ReactiveUI.Fody.Helpers.Reactive]
        public Indicator_PourcentageLimite Indicator { get => _Indicator; set => this.RaiseAndSetIfChanged(ref _Indicator, value); }

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        public Reclamations_Entrepot_JaugeChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh,currentPageToRefresh)
        {
            // The third argument, 0.15, matches the threshold quoted in Title; both label
            // arguments are left empty.
            Indicator = new Indicator_PourcentageLimite(string.Empty, string.Empty,0.15, 0.5);
            DateDepart = DateTime.Today;
            Title = "Réclamations Entrepôt - SEUIL 0.15%";
            Subtitle = "Réclamations Imputation Entrepôt / Nb lignes commandes Préparées";
            // BrushConverter parses the hex string into a brush, which is cast to SolidColorBrush;
            // all four gauges use this same colour.
            BackgroundBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#794DE8");
            // WhenAnyValue emits the current date as soon as it is subscribed, and Skip(1) drops
            // that first emission, so only later date changes reload the gauge. Assigning the same
            // date again raises no change.
            this.WhenAnyValue(x => x.DateDepart).Skip(1).Subscribe(async x => await UpdateDataCharts());

            EndConstructor();
        }

        public void OpenDetailAsync()
        {
            Window_Displayer_Service.Current.Get<ShowDetailIndicateurEntrepotViewModel>(Window_Displayer_Service_Keys.ShowDetailIndicateurEntrepot, DateDepart);

        }

        /// <summary>
        /// Charge les données à afficher dans le graphique
        /// </summary>
        public override async Task LoadDataCharts()
        {
            IsInRefresh = true;
            // Max and Valeur are awaited one after the other, so between the two calls the gauge
            // holds the new Max alongside the previous Valeur.
            Indicator.Max = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsEntrepotMax(DateDepart);
            Indicator.Valeur = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsEntrepotValue(DateDepart);
            IsInRefresh = false;
        }

    }
}
