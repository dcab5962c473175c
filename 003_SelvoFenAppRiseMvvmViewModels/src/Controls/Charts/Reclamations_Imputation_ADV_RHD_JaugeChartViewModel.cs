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
    /// Gauge for complaints charged to RHD sales administration, compared with a 0.15% limit; it reloads on the base refresh timer and whenever DateDepart changes.
    /// </summary>
    public class Reclamations_Imputation_ADV_RHD_JaugeChartViewModel : ObservableChartViewModel
    {
        Indicator_PourcentageLimite _Indicator;
        [ReactiveUI.Fody.Helpers.Reactive]
        public Indicator_PourcentageLimite Indicator { get => _Indicator; set => this.RaiseAndSetIfChanged(ref _Indicator, value); }

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        public Reclamations_Imputation_ADV_RHD_JaugeChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh, currentPageToRefresh)
        {
            Indicator = new Indicator_PourcentageLimite(string.Empty, string.Empty, 0.15, 1);
            DateDepart = DateTime.Today;
            Title = "Réclamations ADV RHD - SEUIL 0.15%";
            Subtitle = "Réclamations Imputation ADV RHD / Nb lignes commandes";
            BackgroundBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#794DE8");
            // Only a later change of the date reloads the figures; the first load is the base one.
            this.WhenAnyValue(x => x.DateDepart).Skip(1).Subscribe(async x => await UpdateDataCharts());

            EndConstructor();
        }

        /// <summary>
        /// Charge les données à afficher dans le graphique
        /// </summary>
        public override async Task LoadDataCharts()
        {
            IsInRefresh = true;
            Indicator.Max = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsADV_RHDMax(DateDepart);
            Indicator.Valeur = await DataAccessService.Current.IndicatorsDataStoreCloud.ReclamationsImputationsADV_RHDValue(DateDepart);
            IsInRefresh = false;
        }

        public void OpenDetailAsync()
        {
            Window_Displayer_Service.Current.Get<ShowDetailIndicateurADVViewModel>(Window_Displayer_Service_Keys.ShowDetailIndicateurADV, new Tuple<DateTime, int>(DateDepart, 0));
        }
    }
}
