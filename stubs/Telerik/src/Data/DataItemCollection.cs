// Stand-in for Telerik UI for WPF: DataItemCollection, the Items of a RadGridView. It reads
// through the grid's WPF ItemCollection and shows its groups as QueryableCollectionViewGroup.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace Telerik.Windows.Data
{
    public class DataItemCollection : IList
    {
        private readonly ItemCollection items;

        internal DataItemCollection(ItemCollection items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object this[int index]
        {
            get { return items[index]; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>The top-level groups, or null when the items are not grouped.</summary>
        public ReadOnlyCollection<object> Groups
        {
            get
            {
                if (items.Groups == null)
                    return null;
                return new ReadOnlyCollection<object>(items.Groups.OfType<CollectionViewGroup>()
                    .Select(g => (object)new QueryableCollectionViewGroup(g, null)).ToList());
            }
        }

        /// <summary>Starts an edit transaction on the item, as IEditableCollectionView does.</summary>
        public void EditItem(object item)
        {
            ((IEditableCollectionView)items).EditItem(item);
        }

        public IEnumerator GetEnumerator()
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        /// <summary>
        /// Always read-only here; Telerik's Items accept Add and Remove when ItemsSource is not
        /// set.
        /// </summary>
        bool IList.IsReadOnly
        {
            get { return true; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        int IList.Add(object value)
        {
            throw new NotSupportedException();
        }

        void IList.Clear()
        {
            throw new NotSupportedException();
        }

        bool IList.Contains(object value)
        {
            return items.Contains(value);
        }

        int IList.IndexOf(object value)
        {
            return items.IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        void IList.Remove(object value)
        {
            throw new NotSupportedException();
        }

        void IList.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }
    }
}
