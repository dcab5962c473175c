// Stand-in for Telerik UI for WPF: the event arguments, cell addresses and enums of RadVirtualGrid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls.VirtualGrid
{
    public enum VirtualGridSelectionUnit
    {
        Cell,
        Row,
        Column,
    }

    public enum VirtualGridOrientation
    {
        Horizontal,
        Vertical,
    }

    /// <summary>A cell given by its row and column index.</summary>
    public struct VirtualGridCellInfo
    {
        internal VirtualGridCellInfo(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }

        public int ColumnIndex { get; }
    }

    /// <summary>A block of cells: its left column, top row, width in columns and height in rows.</summary>
    public class CellRegion
    {
        public CellRegion(int left, int top, int width, int height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        internal int Left { get; }

        internal int Top { get; }

        internal int Width { get; }

        internal int Height { get; }
    }

    /// <summary>The border that takes the mouse input over the cells of a RadVirtualGrid.</summary>
    public class CanvasInputBorder : Border
    {
    }

    public class CellValueEventArgs : EventArgs
    {
        internal CellValueEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }

        public int ColumnIndex { get; }

        public object Value { get; set; }
    }

    public class HeaderValueEventArgs : EventArgs
    {
        internal HeaderValueEventArgs(int index, VirtualGridOrientation headerOrientation)
        {
            Index = index;
            HeaderOrientation = headerOrientation;
        }

        public int Index { get; }

        public VirtualGridOrientation HeaderOrientation { get; }

        public object Value { get; set; }
    }

    /// <summary>The distinct values a column filter offers; a handler may replace them.</summary>
    public class DistinctValuesLoadingEventArgs : EventArgs
    {
        public IEnumerable ItemsSource { get; set; }
    }

    public class SortedEventArgs : EventArgs
    {
    }

    public class VirtualGridSelectedCellsChangedEventArgs : EventArgs
    {
    }

    /// <summary>How one cell looks: its colours and text alignment.</summary>
    public class CellDecorationEventArgs : EventArgs
    {
        internal CellDecorationEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }

        public int ColumnIndex { get; }

        public Brush Background { get; set; }

        public Brush Foreground { get; set; }

        public TextAlignment CellTextAlignment { get; set; }
    }

    /// <summary>The template one cell is drawn with; null keeps the plain text.</summary>
    public class CellTemplateEventArgs : EventArgs
    {
        internal CellTemplateEventArgs(int rowIndex, int columnIndex, object dataItem)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            DataItem = dataItem;
        }

        internal int RowIndex { get; }

        public int ColumnIndex { get; }

        public object DataItem { get; }

        public DataTemplate DataTemplate { get; set; }
    }

    /// <summary>The brushes the grid may use to mark cells; handlers add to Brushes.</summary>
    public class OverlayBrushesEventArgs : EventArgs
    {
        public IList<Brush> Brushes { get; } = new List<Brush>();
    }
}
