/*
 * Shows transport complaints, counted against OT numbers, as a limit gauge for one start date. The
 * constructor sets the indicator, labels and colour, then reacts to later DateDepart changes by
 * calling the inherited UpdateDataCharts. LoadDataCharts fetches the transport maximum and the
 * value for that date. OpenDetailAsync opens the transport detail window for the same date.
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
    public class Reclamations_Transport_JaugeChartViewModel : ObservableChartViewModel
    {
        Indicator_PourcentageLimite _Indicator;
        [ReactiveUI.Fody.Helpers.Reactive]
        public Indicator_PourcentageLimite Indicator { get => _Indicator; set => this.RaiseAndSetIfChanged(ref _Indicator, value); }

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        public Reclamations_Transport_JaugeChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh,currentPageToRefresh)
        {
            // The 4 matches the 4% threshold in Title; both label arguments are left empty.
            Indicator = new Indicator_PourcentageLimite(string.Empty, string.Empty,4,7.5);
            DateDepart = DateTime.Today;
            Title = "Réclamations Transport - SEUIL 4%";
            Subtitle = "Réclamations Imputation Transport / Nb OT";
            BackgroundBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#794DE8");
            // Skip(1) drops the initial emission from WhenAnyValue, so the constructor's own
            // DateDepart assignment starts no reload.
            this.WhenAnyValue(x => x.DateDepart).Skip(1).Subscribe(async x => await UpdateDataCharts());

            EndConstructor();
        }

        /// <summary>
        /// Charge les données à afficher dans le graphique
        /// </summary>
        public override async Task LoadDataCharts()
        {
            IsInRefresh = true;
            // Max is awaited before Valeur, so the gauge briefly pairs the new Max with the
            // previous Valeur, while IsInRefresh stays true.
            Indicator.Max = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsTransportMax(DateDepart);
            Indicator.Valeur = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsTransportValue(DateDepart);
            IsInRefresh = false;
        }

        public void OpenDetailAsync()
        {
            // Only the bare DateDepart is passed here, unlike the ADV gauges, which wrap the date
            // in a tuple with an integer.
            Window_Displayer_Service.Current.Get<ShowDetailIndicateurTransportViewModel>(Window_Displayer_Service_Keys.ShowDetailIndicateurTransport, DateDepart);

        }
    }
}
