// Stand-in for Telerik UI for WPF: the column footer functions (sum, count, average, min, max).
using System.Collections.ObjectModel;

namespace Telerik.Windows.Data
{
    public abstract class AggregateFunction
    {
        /// <summary>Text shown before the result.</summary>
        public string Caption { get; set; }

        /// <summary>Format of the result, e.g. "{0:N2}".</summary>
        public string ResultFormatString { get; set; }
    }

    public class SumFunction : AggregateFunction
    {
    }

    public class CountFunction : AggregateFunction
    {
    }

    public class AverageFunction : AggregateFunction
    {
    }

    public class MinFunction : AggregateFunction
    {
    }

    public class MaxFunction : AggregateFunction
    {
    }

    public class AggregateFunctionCollection : ObservableCollection<AggregateFunction>
    {
    }
}
