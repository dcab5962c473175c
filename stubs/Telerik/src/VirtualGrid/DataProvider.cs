// Stand-in for Telerik UI for WPF: the DataProvider of a RadVirtualGrid. It wraps the source in
// a QueryableCollectionView, gives one column per public property of the items, and answers
// the grid's cell and header values through its overridable hooks.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls.VirtualGrid
{
    public class DataProvider
    {
        private IList<ItemPropertyInfo> itemProperties;

        public DataProvider(IEnumerable source)
        {
            Source = new QueryableCollectionView(source);
        }

        /// <summary>The rows.</summary>
        protected internal QueryableCollectionView Source { get; private set; }

        /// <summary>The grid the provider serves; set when the provider is given to a grid.</summary>
        protected internal RadVirtualGrid ParentGrid { get; internal set; }

        /// <summary>One entry per column: the public properties of the first item.</summary>
        public virtual IList<ItemPropertyInfo> ItemProperties
        {
            get
            {
                if (itemProperties == null)
                {
                    var first = Source.Cast<object>().FirstOrDefault(x => x != null);
                    itemProperties = first == null
                        ? new List<ItemPropertyInfo>()
                        : TypeDescriptor.GetProperties(first).Cast<PropertyDescriptor>()
                            .Select(p => new ItemPropertyInfo(p.Name, p.PropertyType, p)).ToList();
                }
                return itemProperties;
            }
        }

        /// <summary>The value the grid shows in a cell, as OnCellValueNeeded gives it.</summary>
        internal object GetCellValue(int rowIndex, int columnIndex)
        {
            var e = new CellValueEventArgs(rowIndex, columnIndex);
            OnCellValueNeeded(e);
            return e.Value;
        }

        /// <summary>The header the grid shows above a column, as OnHeaderValueNeeded gives it.</summary>
        internal object GetColumnHeaderValue(int columnIndex)
        {
            var e = new HeaderValueEventArgs(columnIndex, VirtualGridOrientation.Horizontal);
            OnHeaderValueNeeded(e);
            return e.Value;
        }

        /// <summary>Sets e.Value to the value of the cell's property on the row item.</summary>
        protected virtual void OnCellValueNeeded(CellValueEventArgs e)
        {
            var item = e.RowIndex >= 0 && e.RowIndex < Source.Count ? Source.GetItemAt(e.RowIndex) : null;
            var property = e.ColumnIndex >= 0 && e.ColumnIndex < ItemProperties.Count ? ItemProperties[e.ColumnIndex] : null;
            e.Value = item == null ? null : (property?.Descriptor as PropertyDescriptor)?.GetValue(item);
        }

        /// <summary>Sets e.Value to the column's property name (columns) or the row number (rows).</summary>
        protected virtual void OnHeaderValueNeeded(HeaderValueEventArgs e)
        {
            if (e.HeaderOrientation == VirtualGridOrientation.Horizontal)
                e.Value = e.Index >= 0 && e.Index < ItemProperties.Count ? ItemProperties[e.Index].Name : null;
            else
                e.Value = e.Index + 1;
        }

        /// <summary>Sorts the distinct values a column filter offers.</summary>
        protected virtual void DistinctValuesLoading(DistinctValuesLoadingEventArgs e)
        {
        }

        protected virtual void FilterOperatorsLoading(FilterOperatorsLoadingEventArgs e)
        {
        }

        /// <summary>Runs before a sort is applied to the source.</summary>
        protected virtual void SortDescriptorPrepared(SortedEventArgs e)
        {
        }

        /// <summary>Runs once the source is sorted.</summary>
        protected virtual void OnSortingCompleted()
        {
        }

        /// <summary>False: every column can be edited unless an override says otherwise.</summary>
        protected virtual bool IsColumnReadOnly(int columnIndex)
        {
            return false;
        }
    }
}
