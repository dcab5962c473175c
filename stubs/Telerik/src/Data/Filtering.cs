// Stand-in for Telerik UI for WPF: filter operators offered by a column filter.
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Data
{
    public enum FilterOperator
    {
        IsEqualTo,
        Contains,
    }

    /// <summary>The operators a column filter offers, and the two it selects first.</summary>
    public class FilterOperatorsLoadingEventArgs : EventArgs
    {
        internal FilterOperatorsLoadingEventArgs(IList<FilterOperator> availableOperators)
        {
            AvailableOperators = availableOperators;
        }

        public IList<FilterOperator> AvailableOperators { get; private set; }

        public FilterOperator DefaultOperator1 { get; set; }

        public FilterOperator DefaultOperator2 { get; set; }
    }
}
