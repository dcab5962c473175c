// Stand-in for LiveCharts: SeriesCollection, the observable list of the series a chart draws.
using System.Collections.ObjectModel;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class SeriesCollection : ObservableCollection<ISeriesView>
    {
    }
}
