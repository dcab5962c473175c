using SelvoFen.App.Services;
using LiveCharts;
using LiveCharts.Defaults;
using ReactiveUI;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts
{
    /// <summary>
    /// Weight prepared during the day, read again at each refresh: Poids holds the last reading and
    /// Values the last MaxItems readings, oldest first, so the line shows how the day goes on.
    /// </summary>
    public class Preparations_Poids_EnCoursChartViewModel : ObservableChartViewModel
    {
        private const int MaxItems = 20;

        DateTime _DateDepart;
        [ReactiveUI.Fody.Helpers.Reactive]
        public DateTime DateDepart { get => _DateDepart; set => this.RaiseAndSetIfChanged(ref _DateDepart, value); }

        double _Poids;
        [ReactiveUI.Fody.Helpers.Reactive]
        public double Poids { get => _Poids; set => this.RaiseAndSetIfChanged(ref _Poids, value); }

        ChartValues<ObservableValue> _Values;
        [ReactiveUI.Fody.Helpers.Reactive]
        public ChartValues<ObservableValue> Values { get => _Values; set => this.RaiseAndSetIfChanged(ref _Values, value); }

        public Preparations_Poids_EnCoursChartViewModel(ObservablePageViewModel currentPageToRefresh, int timeInMsToRefresh = 30000) : base(timeInMsToRefresh, currentPageToRefresh)
        {
            DateDepart = DateTime.Today;
            Values = new ChartValues<ObservableValue>();
            Title = "Préparations en cours";
            Subtitle = "Poids préparé dans la journée (KG)";
            BackgroundBrush = (System.Windows.Media.SolidColorBrush)new System.Windows.Media.BrushConverter().ConvertFromString("#794DE8");
            // A new day starts a new line.
            this.WhenAnyValue(x => x.DateDepart).Skip(1).Subscribe(async x =>
            {
                Values = new ChartValues<ObservableValue>();
                await UpdateDataCharts();
            });

            EndConstructor();
        }

        /// <summary>
        /// Charge les données à afficher dans le graphique
        /// </summary>
        public override async Task LoadDataCharts()
        {
            IsInRefresh = true;
            Poids = await DataAccessService.Current.IndicatorsDataStoreCloud.PreparationsPoidsJournee(DateDepart);
            Values.Add(new ObservableValue(Poids));
            if (Values.Count > MaxItems)
            {
                Values.RemoveAt(0);
            }
            IsInRefresh = false;
        }
    }
}
