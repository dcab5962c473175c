// Stand-in for Telerik UI for WPF: the event arguments of RadGridView.
using System;
using System.ComponentModel;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class GridViewAutoGeneratingColumnEventArgs : EventArgs
    {
        internal GridViewAutoGeneratingColumnEventArgs(GridViewColumn column, ItemPropertyInfo itemPropertyInfo)
        {
            Column = column;
            ItemPropertyInfo = itemPropertyInfo;
        }

        /// <summary>The generated column; a handler may change it or replace it.</summary>
        public GridViewColumn Column { get; set; }

        /// <summary>The item property the column is generated for.</summary>
        public ItemPropertyInfo ItemPropertyInfo { get; private set; }

        /// <summary>True leaves the column out of the grid.</summary>
        public bool Cancel { get; set; }
    }

    public class GridViewAddingNewEventArgs : EventArgs
    {
    }

    public class GridViewRowEditEndedEventArgs : EventArgs
    {
    }

    public class GridViewColumnEventArgs : EventArgs
    {
    }

    public class GridViewFilteredEventArgs : EventArgs
    {
        /// <summary>The filter of the column that was filtered.</summary>
        public IColumnFilterDescriptor ColumnFilterDescriptor { get; set; }
    }

    public class GridViewCellClipboardEventArgs : EventArgs
    {
        internal GridViewCellClipboardEventArgs(GridViewCellInfo cell)
        {
            Cell = cell;
        }

        public GridViewCellInfo Cell { get; private set; }

        /// <summary>True keeps the cell's value off the clipboard.</summary>
        public bool? Cancel { get; set; }
    }

    /// <summary>A cell given by its column and row item.</summary>
    public class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewColumn column, object item)
        {
            Column = column;
            Item = item;
        }

        public GridViewColumn Column { get; private set; }

        internal object Item { get; private set; }
    }
}
