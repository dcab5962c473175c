// Stand-in for LiveCharts: ChartValues<T>, an observable list of the values of a series.
using System.Collections.ObjectModel;

namespace LiveCharts
{
    public class ChartValues<T> : ObservableCollection<T>, IChartValues
    {
    }
}
