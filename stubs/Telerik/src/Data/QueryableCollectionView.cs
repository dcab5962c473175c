// Stand-in for Telerik UI for WPF: QueryableCollectionView, a collection view over any sequence.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace Telerik.Windows.Data
{
    public class QueryableCollectionView : ListCollectionView
    {
        public QueryableCollectionView(IEnumerable source)
            : base(source as IList ?? (source ?? new object[0]).Cast<object>().ToList())
        {
        }
    }
}
