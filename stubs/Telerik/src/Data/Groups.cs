// Stand-in for Telerik UI for WPF: grouping (GroupDescriptor, IGroup, QueryableCollectionViewGroup).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace Telerik.Windows.Data
{
    /// <summary>Groups the items of a grid by the value of one member.</summary>
    public class GroupDescriptor
    {
        public string Member { get; set; }
    }

    public interface IGroup
    {
        IGroup ParentGroup { get; }
    }

    /// <summary>One group of items, read from a WPF CollectionViewGroup.</summary>
    public class QueryableCollectionViewGroup : IGroup
    {
        private readonly CollectionViewGroup group;

        internal QueryableCollectionViewGroup(CollectionViewGroup group, IGroup parent)
        {
            this.group = group;
            ParentGroup = parent;
        }

        public IGroup ParentGroup { get; private set; }

        /// <summary>The value the items of the group share.</summary>
        public object Key
        {
            get { return group.Name; }
        }

        public bool HasSubgroups
        {
            get { return !group.IsBottomLevel; }
        }

        public IEnumerable<IGroup> Subgroups
        {
            get
            {
                return HasSubgroups
                    ? group.Items.OfType<CollectionViewGroup>().Select(g => (IGroup)new QueryableCollectionViewGroup(g, this)).ToList()
                    : new List<IGroup>();
            }
        }

        /// <summary>The items of a bottom-level group (its subgroups otherwise).</summary>
        public IList Items
        {
            get { return group.Items; }
        }
    }
}
