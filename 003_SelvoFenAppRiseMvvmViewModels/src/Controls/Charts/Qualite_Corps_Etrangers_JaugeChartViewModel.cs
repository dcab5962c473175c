/*
 * Drives a gauge of foreign-body complaints against the orders delivered for DateDepart, both read
 * from the indicators store. The constructor sets the indicator, the date and the captions, and
 * reloads only on a later change of DateDepart. LoadDataCharts sets the gauge's Max to the orders
 * delivered, then its Valeur to the foreign-body complaints.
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
    /// Gauge for the foreign-body complaints, over the orders delivered.
    /// </summary>
    public class Qualite_Corps_Etrangers_JaugeChartViewModel : ObservableChartViewModel
    {
        Indicator_PourcentageLimite _Indicator;
        [ReactiveUI.Fody.Helpers.Reactive]
        public Indicator_PourcentageLimite Indicator { get => _Indicator; set => this.RaiseAndSetIfChanged(ref _Indicator, value); }

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        public Qualite_Corps_Etrangers_JaugeChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh, currentPageToRefresh)
        {
            // The 0.1 matches the 0.1% threshold in the title. By the subtitle's ratio, 3
            // complaints over 2000 delivered orders give 0.15%, which is above it.
            Indicator = new Indicator_PourcentageLimite(string.Empty, string.Empty, 0.1, 0.5);
            DateDepart = DateTime.Today;
            Title = "Corps étrangers - SEUIL 0.1%";
            Subtitle = "Réclamations corps étrangers / Nb commandes livrées";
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
            // Max and Valeur come from two separate awaited calls, Max first. Between the two
            // calls the gauge holds the new Max with the previous Valeur.
            Indicator.Max = await DataAccessService.Current.IndicatorsDataStoreCloud.IndicateurQualiteNbre_Commandes_Livrees(DateDepart);
            Indicator.Valeur = await DataAccessService.Current.IndicatorsDataStoreCloud.IndicateurQualiteCorps_EtrangersValue(DateDepart);
            IsInRefresh = false;
        }

    }
}
