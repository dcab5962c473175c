// Stand-in for Telerik UI for WPF: RadVirtualGrid, a grid addressed by row and column indexes
// whose values come from a DataProvider. A plain WPF Control drawing, in a ScrollViewer, a header
// line (the provider's column headers) over cells of fixed size: only the rows and columns in
// view are drawn, each one as its provider value in text, or in the DataTemplate a
// CellTemplateNeeded handler gives, with the colours and alignment of CellDecorationsNeeded. A
// transparent CanvasInputBorder over the cells takes the mouse: a left click selects the row,
// column or cell under it (by SelectionUnit; Ctrl adds or removes a row or column) and raises
// SelectionChanged or SelectedCellsChanged; a double click raises MouseDoubleClick (as every WPF
// Control does). SelectedCells also holds the cells of the selected rows or columns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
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

        private readonly Grid root = new Grid();
        private readonly Canvas headers = new Canvas { Height = RowHeight, ClipToBounds = true };
        private readonly Canvas cells = new Canvas();
        private readonly CanvasInputBorder inputBorder = new CanvasInputBorder { Background = Brushes.Transparent };
        private readonly Grid cellArea = new Grid { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top };
        private readonly ScrollViewer scrollViewer = new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        };

        public RadVirtualGrid()
        {
            cellArea.Children.Add(cells);
            cellArea.Children.Add(inputBorder);
            scrollViewer.Content = cellArea;
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition());
            Grid.SetRow(scrollViewer, 1);
            root.Children.Add(headers);
            root.Children.Add(scrollViewer);
            AddVisualChild(root);

            scrollViewer.ScrollChanged += (sender, e) => Redraw();
            inputBorder.MouseLeftButtonDown += (sender, e) =>
            {
                if (e.ClickCount == 1)
                    SelectAtMouse(Keyboard.Modifiers.HasFlag(ModifierKeys.Control));
            };
        }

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

        /// <summary>The selected cells; with rows or columns selected, every cell of them.</summary>
        public IEnumerable<VirtualGridCellInfo> SelectedCells
        {
            get
            {
                if (SelectionUnit == VirtualGridSelectionUnit.Row)
                    return selectedIndexes.SelectMany(row => Enumerable.Range(0, ColumnCount).Select(column => new VirtualGridCellInfo(row, column))).ToList();
                if (SelectionUnit == VirtualGridSelectionUnit.Column)
                    return selectedIndexes.SelectMany(column => Enumerable.Range(0, RowCount).Select(row => new VirtualGridCellInfo(row, column))).ToList();
                return selectedCells.ToList();
            }
        }

        private int RowCount
        {
            get { return DataProvider?.Source?.Count ?? 0; }
        }

        private int ColumnCount
        {
            get { return DataProvider?.ItemProperties?.Count ?? 0; }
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
            return index >= 0 && index < RowCount ? index : -1;
        }

        /// <summary>Column under the mouse in the given input border, -1 outside the columns.</summary>
        public int GetColumnIndexAtMousePosition(CanvasInputBorder border)
        {
            var x = Mouse.GetPosition(border).X;
            var index = (int)Math.Floor(x / ColumnWidth);
            return index >= 0 && index < ColumnCount ? index : -1;
        }

        /// <summary>Draws the cells again (values, templates, decorations), so a new selection shows.</summary>
        public void UpdateUI()
        {
            Redraw();
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return root;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            root.Measure(constraint);
            return root.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            root.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        /// <summary>Selects the row, column or cell under the mouse, as SelectionUnit says.</summary>
        private void SelectAtMouse(bool toggle)
        {
            var rowIndex = GetRowIndexAtMousePosition(inputBorder);
            var columnIndex = GetColumnIndexAtMousePosition(inputBorder);
            if (rowIndex < 0 || columnIndex < 0)
                return;
            var index = SelectionUnit == VirtualGridSelectionUnit.Row ? rowIndex : columnIndex;
            if (SelectionUnit == VirtualGridSelectionUnit.Cell)
                SelectCellRegion(new CellRegion(columnIndex, rowIndex, 1, 1));
            else if (toggle)
                ToggleIndexSelection(index);
            else
                SelectedIndex = index;
        }

        /// <summary>Sizes the cell area to every row and column, then draws those in view.</summary>
        private void Redraw()
        {
            var provider = DataProvider;
            var rowCount = RowCount;
            var columnCount = ColumnCount;
            cellArea.Width = columnCount * ColumnWidth;
            cellArea.Height = rowCount * RowHeight;
            headers.Children.Clear();
            cells.Children.Clear();
            if (provider == null)
                return;

            var left = scrollViewer.HorizontalOffset;
            var top = scrollViewer.VerticalOffset;
            var firstColumn = (int)(left / ColumnWidth);
            var lastColumn = Math.Min(columnCount, (int)Math.Ceiling((left + scrollViewer.ViewportWidth) / ColumnWidth));
            var firstRow = (int)(top / RowHeight);
            var lastRow = Math.Min(rowCount, (int)Math.Ceiling((top + scrollViewer.ViewportHeight) / RowHeight));

            for (var column = firstColumn; column < lastColumn; column++)
            {
                var header = new TextBlock { Text = provider.GetColumnHeaderValue(column)?.ToString(), FontWeight = FontWeights.Bold };
                AddCell(headers, column * ColumnWidth - left, 0, header, SystemColors.ControlBrush);
            }

            for (var row = firstRow; row < lastRow; row++)
            {
                var item = provider.Source.GetItemAt(row);
                for (var column = firstColumn; column < lastColumn; column++)
                {
                    var value = provider.GetCellValue(row, column);
                    var decoration = new CellDecorationEventArgs(row, column);
                    CellDecorationsNeeded?.Invoke(this, decoration);
                    var template = new CellTemplateEventArgs(row, column, item);
                    CellTemplateNeeded?.Invoke(this, template);

                    UIElement content = template.DataTemplate != null
                        ? new ContentPresenter { Content = value, ContentTemplate = template.DataTemplate }
                        : new TextBlock
                        {
                            Text = value?.ToString(),
                            TextAlignment = decoration.CellTextAlignment,
                            Foreground = decoration.Foreground ?? Foreground,
                        };
                    AddCell(cells, column * ColumnWidth, row * RowHeight, content, decoration.Background);
                }
            }
        }

        private static void AddCell(Canvas canvas, double x, double y, UIElement content, Brush background)
        {
            var cell = new Border
            {
                Width = ColumnWidth,
                Height = RowHeight,
                Padding = new Thickness(3, 2, 3, 2),
                Background = background,
                BorderBrush = Brushes.LightGray,
                BorderThickness = new Thickness(0, 0, 1, 1),
                Child = content,
            };
            Canvas.SetLeft(cell, x);
            Canvas.SetTop(cell, y);
            canvas.Children.Add(cell);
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
            Redraw();
        }
    }
}
