// Stand-in for LiveCharts: IChartValues, the list of values of a series.
using System.Collections;

namespace LiveCharts
{
    public interface IChartValues : IList
    {
    }
}
