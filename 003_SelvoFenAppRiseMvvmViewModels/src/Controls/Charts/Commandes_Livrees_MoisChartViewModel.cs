/*
 * Feeds a column chart with the number of orders delivered per month, fetched from the indicators
 * store for NbMois months from DateDepart. The constructor sets defaults, then subscribes so that
 * any later change of DateDepart or NbMois reloads the chart through UpdateDataCharts.
 * LoadDataCharts fetches the months and rebuilds Labels and Values from the same list in the same
 * order, so label i names value i.
 */
using SelvoFen.App.Services;
using LiveCharts;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts
{
    /// <summary>
    /// Column chart of the orders delivered per month over the NbMois months up to DateDepart, as
    /// the indicator route gives them (a label and a count per month).
    /// </summary>
    public class Commandes_Livrees_MoisChartViewModel : ObservableChartViewModel
    {
        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        int _NbMois;
        [ReactiveUI.Fody.Helpers.Reactive]
        public int NbMois { get => _NbMois; set => this.RaiseAndSetIfChanged(ref _NbMois, value); }

        string[] _Labels;
        [ReactiveUI.Fody.Helpers.Reactive]
        public string[] Labels { get => _Labels; set => this.RaiseAndSetIfChanged(ref _Labels, value); }

        ChartValues<long> _Values;
        [ReactiveUI.Fody.Helpers.Reactive]
        public ChartValues<long> Values { get => _Values; set => this.RaiseAndSetIfChanged(ref _Values, value); }

        public Commandes_Livrees_MoisChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000, int nbMois = 12) : base(timeInMsToRefresh, currentPageToRefresh)
        {
            // Defaults are set before the subscription below, so they do not trigger a reload. The
            // empty arrays give a bound chart something other than null before the first load.
            DateDepart = DateTime.Today;
            NbMois = nbMois;
            Labels = new string[0];
            Values = new ChartValues<long>();
            Title = "Commandes livrées";
            Subtitle = "Nb commandes livrées par mois";
            BackgroundBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#794DE8");
            // WhenAnyValue emits the current pair on subscription, and Skip(1) drops it, so only a
            // real change reloads. For example, setting NbMois from 12 to 6 fires once.
            this.WhenAnyValue(x => x.DateDepart, x => x.NbMois).Skip(1).Subscribe(async x => await UpdateDataCharts());

            EndConstructor();
        }

        /// <summary>
        /// Charge les données à afficher dans le graphique
        /// </summary>
        public override async Task LoadDataCharts()
        {
            IsInRefresh = true;
            // A null answer leaves Labels and Values empty instead of throwing.
            var mois = await DataAccessService.Current.IndicatorsDataStoreCloud.CommandesLivreesParMois(DateDepart, NbMois);
            Labels = mois?.Select(x => x.Item1).ToArray() ?? new string[0];
            var values = new ChartValues<long>();
            foreach (var item in mois ?? Enumerable.Empty<Tuple<string, long>>())
            {
                values.Add(item.Item2);
            }
            // Assigning a fresh collection raises one Values change rather than one per month
            // added.
            Values = values;
            IsInRefresh = false;
        }
    }
}
