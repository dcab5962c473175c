// Stand-in for LiveCharts: ISeriesView, a series of a chart and the values it draws.
namespace LiveCharts.Definitions.Series
{
    public interface ISeriesView
    {
        IChartValues Values { get; set; }
    }
}
