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
    /// Gauge for the customer complaints closed, over the ones created; higher is better.
    /// </summary>
    public class Qualite_Clos_Client_JaugeChartViewModel : ObservableChartViewModel
    {
        Indicator_PourcentageMinimum _Indicator;
        [ReactiveUI.Fody.Helpers.Reactive]
        public Indicator_PourcentageMinimum Indicator { get => _Indicator; set => this.RaiseAndSetIfChanged(ref _Indicator, value); }

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        public Qualite_Clos_Client_JaugeChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh, currentPageToRefresh)
        {
            Indicator = new Indicator_PourcentageMinimum(string.Empty, string.Empty, 80, 50);
            DateDepart = DateTime.Today;
            Title = "Réclamations clients closes - OBJECTIF 80%";
            Subtitle = "Réclamations clients closes / Réclamations clients créées";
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
            Indicator.Max = await DataAccessService.Current.IndicatorsDataStoreCloud.IndicateurQualiteClientCreeValue(DateDepart);
            Indicator.Valeur = await DataAccessService.Current.IndicatorsDataStoreCloud.IndicateurQualiteClientClosValue(DateDepart);
            IsInRefresh = false;
        }

    }
}
