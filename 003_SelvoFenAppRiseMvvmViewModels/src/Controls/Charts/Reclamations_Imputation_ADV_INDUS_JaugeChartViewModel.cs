/*
 * Shows ADV-industry complaints as a limit gauge for one start date. The constructor sets the
 * indicator, labels and colour, then subscribes to DateDepart so that later date changes trigger
 * the inherited UpdateDataCharts. LoadDataCharts reads the maximum and the value from the cloud
 * indicator store in that order. OpenDetailAsync opens the ADV detail window, tagged with 1 so
 * that it differs from the internal ADV gauge.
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
    public class Reclamations_Imputation_ADV_INDUS_JaugeChartViewModel : ObservableChartViewModel
    {
        Indicator_PourcentageLimite _Indicator;
        [ReactiveUI.Fody.Helpers.Reactive]
        public Indicator_PourcentageLimite Indicator { get => _Indicator; set => this.RaiseAndSetIfChanged(ref _Indicator, value); }

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        public Reclamations_Imputation_ADV_INDUS_JaugeChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh,currentPageToRefresh)
        {
            // The 0.15 passed here matches the 0.15% threshold quoted in Title.
            Indicator = new Indicator_PourcentageLimite(string.Empty, string.Empty,0.15,1);
            DateDepart = DateTime.Today;
            Title = "Réclamations ADV Industrie- SEUIL 0.15%";
            Subtitle = "Réclamations Imputation ADV Industrie / Nb lignes commandes Livrées";
            BackgroundBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#794DE8");
            // WhenAnyValue emits once as soon as it is subscribed; Skip(1) discards that emission
            // so that only user-driven date changes reload.
            this.WhenAnyValue(x => x.DateDepart).Skip(1).Subscribe(async x => await UpdateDataCharts());

            EndConstructor();
        }

        
        /// <summary>
        /// Charge les données à afficher dans le graphique
        /// </summary>
        public override async Task LoadDataCharts()
        {
            IsInRefresh = true;
            // This Max query is shared with the internal ADV gauge. Because the two awaits run in
            // sequence, the new Max is visible before the new Valeur arrives.
            Indicator.Max = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsADV_INDUSMax(DateDepart);
            Indicator.Valeur = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsADV_INDUSValue(DateDepart);
            IsInRefresh = false;
        }

        public void OpenDetailAsync()
        {
            // The tuple pairs the date with 1, whereas the internal ADV gauge sends 3 to the same
            // key and view model.
            Window_Displayer_Service.Current.Get<ShowDetailIndicateurADVViewModel>(Window_Displayer_Service_Keys.ShowDetailIndicateurADV, new Tuple<DateTime, int>(DateDepart, 1));

        }
    }
}
