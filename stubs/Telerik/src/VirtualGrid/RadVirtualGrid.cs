// Stand-in for Telerik UI for WPF: RadVirtualGrid, a grid addressed by row and column indexes
// whose values come from a DataProvider. It keeps the selection (rows, columns or cells) and
// raises the selection events; it draws no cells.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Telerik.Windows.Controls.VirtualGrid;

namespace Telerik.Windows.Controls
{
    public class RadVirtualGrid : Control
    {
        /// <summary>Height of a row and width of a column, used to find the cell under the mouse.</summary>
        private const double RowHeight = 22;
        private const double ColumnWidth = 100;

        public static readonly DependencyProperty SelectionUnitProperty =
            DependencyProperty.Register(nameof(SelectionUnit), typeof(VirtualGridSelectionUnit), typeof(RadVirtualGrid), new PropertyMetadata(VirtualGridSelectionUnit.Cell));

        public static readonly DependencyProperty DataProviderProperty =
            DependencyProperty.Register(nameof(DataProvider), typeof(DataProvider), typeof(RadVirtualGrid),
                new PropertyMetadata(null, (d, e) => ((RadVirtualGrid)d).OnDataProviderChanged((DataProvider)e.OldValue, (DataProvider)e.NewValue)));

        private readonly List<int> selectedIndexes = new List<int>();
        private readonly List<VirtualGridCellInfo> selectedCells = new List<VirtualGridCellInfo>();

        public event SelectionChangedEventHandler SelectionChanged;

        public event EventHandler<VirtualGridSelectedCellsChangedEventArgs> SelectedCellsChanged;

        public event EventHandler<CellTemplateEventArgs> CellTemplateNeeded;

        public event EventHandler<OverlayBrushesEventArgs> OverlayBrushesNeeded;

        public event EventHandler<CellDecorationEventArgs> CellDecorationsNeeded;

        /// <summary>Whether a selection takes whole rows, whole columns or single cells.</summary>
        public VirtualGridSelectionUnit SelectionUnit
        {
            get { return (VirtualGridSelectionUnit)GetValue(SelectionUnitProperty); }
            set { SetValue(SelectionUnitProperty, value); }
        }

        public DataProvider DataProvider
        {
            get { return (DataProvider)GetValue(DataProviderProperty); }
            set { SetValue(DataProviderProperty, value); }
        }

        /// <summary>Selected rows (or columns, by SelectionUnit).</summary>
        public IEnumerable<int> SelectedIndexes
        {
            get { return selectedIndexes.ToList(); }
        }

        public IEnumerable<VirtualGridCellInfo> SelectedCells
        {
            get { return selectedCells.ToList(); }
        }

        /// <summary>The first selected index, -1 when none; setting it selects that index only.</summary>
        public int SelectedIndex
        {
            get { return selectedIndexes.Count > 0 ? selectedIndexes[0] : -1; }
            set
            {
                var removed = selectedIndexes.Cast<object>().ToList();
                selectedIndexes.Clear();
                if (value >= 0)
                    selectedIndexes.Add(value);
                OnIndexesChanged(removed, selectedIndexes.Cast<object>().ToList());
            }
        }

        /// <summary>Selects the index when it is not selected, unselects it otherwise.</summary>
        public void ToggleIndexSelection(int index)
        {
            if (selectedIndexes.Remove(index))
                OnIndexesChanged(new List<object> { index }, new List<object>());
            else
            {
                selectedIndexes.Add(index);
                OnIndexesChanged(new List<object>(), new List<object> { index });
            }
        }

        /// <summary>Selects every cell of the region, in place of the former cell selection.</summary>
        public void SelectCellRegion(CellRegion region)
        {
            selectedCells.Clear();
            for (var row = region.Top; row < region.Top + region.Height; row++)
                for (var column = region.Left; column < region.Left + region.Width; column++)
                    selectedCells.Add(new VirtualGridCellInfo(row, column));
            SelectedCellsChanged?.Invoke(this, new VirtualGridSelectedCellsChangedEventArgs());
        }

        /// <summary>Row under the mouse in the given input border, -1 outside the rows.</summary>
        public int GetRowIndexAtMousePosition(CanvasInputBorder border)
        {
            var y = Mouse.GetPosition(border).Y;
            var index = (int)Math.Floor(y / RowHeight);
            return index >= 0 && index < (DataProvider?.Source?.Count ?? 0) ? index : -1;
        }

        /// <summary>Column under the mouse in the given input border, -1 outside the columns.</summary>
        public int GetColumnIndexAtMousePosition(CanvasInputBorder border)
        {
            var x = Mouse.GetPosition(border).X;
            var index = (int)Math.Floor(x / ColumnWidth);
            return index >= 0 && index < (DataProvider?.ItemProperties?.Count ?? 0) ? index : -1;
        }

        /// <summary>Asks again for the decorations of every selected cell, so a new selection shows.</summary>
        public void UpdateUI()
        {
            var handler = CellDecorationsNeeded;
            if (handler == null)
                return;
            foreach (var cell in selectedCells)
                handler(this, new CellDecorationEventArgs(cell.RowIndex, cell.ColumnIndex));
        }

        private void OnIndexesChanged(IList<object> removed, IList<object> added)
        {
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed.ToList(), added.ToList()));
        }

        private void OnDataProviderChanged(DataProvider oldProvider, DataProvider newProvider)
        {
            if (oldProvider != null)
                oldProvider.ParentGrid = null;
            if (newProvider != null)
                newProvider.ParentGrid = this;
            selectedIndexes.Clear();
            selectedCells.Clear();
        }
    }
}
