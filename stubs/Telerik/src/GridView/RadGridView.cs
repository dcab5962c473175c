// Stand-in for Telerik UI for WPF: RadGridView, a list of rows (one GridViewRow per item, one
// GridViewCell per column). It generates its columns from the item properties, groups its
// items by its GroupDescriptors, and edits a cell in a text box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class RadGridView : ListBox
    {
        public static readonly DependencyProperty AutoGenerateColumnsProperty =
            DependencyProperty.Register(nameof(AutoGenerateColumns), typeof(bool), typeof(RadGridView), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowColumnHeadersProperty =
            DependencyProperty.Register(nameof(ShowColumnHeaders), typeof(bool), typeof(RadGridView), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowColumnFootersProperty =
            DependencyProperty.Register(nameof(ShowColumnFooters), typeof(bool), typeof(RadGridView), new PropertyMetadata(false));

        public static readonly DependencyProperty IsLocalizationLanguageRespectedProperty =
            DependencyProperty.Register(nameof(IsLocalizationLanguageRespected), typeof(bool), typeof(RadGridView), new PropertyMetadata(true));

        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        private readonly System.Collections.ObjectModel.ObservableCollection<GroupDescriptor> groupDescriptors = new System.Collections.ObjectModel.ObservableCollection<GroupDescriptor>();
        private readonly DataItemCollection items;

        public RadGridView()
        {
            items = new DataItemCollection(base.Items);
            columns.CollectionChanged += OnColumnsChanged;
            groupDescriptors.CollectionChanged += (s, e) => ApplyGroupDescriptors();
            CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Copy, (s, e) => CopyCurrentCell()));
        }

        public event EventHandler<GridViewAutoGeneratingColumnEventArgs> AutoGeneratingColumn;

        /// <summary>
        /// The stub declares AddingNewDataItem, FilterOperatorsLoading and Filtered but never
        /// raises them, unlike RadGridView, which raises them when the user adds a row or filters a
        /// column.
        /// </summary>
        public event EventHandler<GridViewAddingNewEventArgs> AddingNewDataItem;

        public event EventHandler<GridViewRowEditEndedEventArgs> RowEditEnded;

        public event EventHandler<FilterOperatorsLoadingEventArgs> FilterOperatorsLoading;

        public event EventHandler<GridViewFilteredEventArgs> Filtered;

        public event EventHandler<GridViewColumnEventArgs> ColumnReordered;

        public event EventHandler<GridViewCellClipboardEventArgs> CopyingCellClipboardContent;

        public bool AutoGenerateColumns
        {
            get { return (bool)GetValue(AutoGenerateColumnsProperty); }
            set { SetValue(AutoGenerateColumnsProperty, value); }
        }

        /// <summary>
        /// ShowColumnHeaders, ShowColumnFooters and IsLocalizationLanguageRespected only store a
        /// value here; no header or footer row is drawn either way, unlike RadGridView, which shows
        /// or hides them.
        /// </summary>
        public bool ShowColumnHeaders
        {
            get { return (bool)GetValue(ShowColumnHeadersProperty); }
            set { SetValue(ShowColumnHeadersProperty, value); }
        }

        public bool ShowColumnFooters
        {
            get { return (bool)GetValue(ShowColumnFootersProperty); }
            set { SetValue(ShowColumnFootersProperty, value); }
        }

        /// <summary>When true, exports and formats follow the grid's Language.</summary>
        public bool IsLocalizationLanguageRespected
        {
            get { return (bool)GetValue(IsLocalizationLanguageRespectedProperty); }
            set { SetValue(IsLocalizationLanguageRespectedProperty, value); }
        }

        public GridViewColumnCollection Columns
        {
            get { return columns; }
        }

        public System.Collections.ObjectModel.ObservableCollection<GroupDescriptor> GroupDescriptors
        {
            get { return groupDescriptors; }
        }

        /// <summary>The grid's items, with Telerik's editing and grouping access.</summary>
        public new DataItemCollection Items
        {
            get { return items; }
        }

        /// <summary>The cell that last had the keyboard focus.</summary>
        public GridViewCell CurrentCell { get; internal set; }

        /// <summary>Rebuilds every row from the current columns and items.</summary>
        public void Rebind()
        {
            base.Items.Refresh();
        }

        /// <summary>Puts the current cell in edit mode; false when there is no editable current cell.</summary>
        public bool BeginEdit()
        {
            return CurrentCell != null && CurrentCell.BeginEdit();
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridViewRow();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is GridViewRow;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var column in columns.OrderBy(c => c.DisplayIndex))
            {
                var cell = new GridViewCell(this, column, item) { Width = column.Width.DisplayValue };
                panel.Children.Add(cell);
            }
            ((GridViewRow)element).Content = panel;
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            if (AutoGenerateColumns)
                GenerateColumns(newValue);
        }

        internal void OnCellEditEnded(GridViewCell cell)
        {
            // RowEditEnded is raised here each time a single cell leaves edit mode, rather than
            // once when the whole row's edit is committed as in RadGridView.
            RowEditEnded?.Invoke(this, new GridViewRowEditEndedEventArgs());
        }

        internal void OnColumnReordered(GridViewColumn column)
        {
            ColumnReordered?.Invoke(this, new GridViewColumnEventArgs());
            Rebind();
        }

        /// <summary>
        /// One column per public property of the item type; each is offered to AutoGeneratingColumn,
        /// which may change it or cancel it.
        /// </summary>
        private void GenerateColumns(IEnumerable source)
        {
            foreach (var generated in columns.Where(c => c.IsAutoGenerated()).ToList())
                columns.Remove(generated);
            var first = source?.Cast<object>().FirstOrDefault(x => x != null);
            if (first == null)
                return;
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(first))
            {
                var column = new GridViewDataColumn
                {
                    Header = descriptor.DisplayName ?? descriptor.Name,
                    DataMemberBinding = new Binding(descriptor.Name),
                    DataType = descriptor.PropertyType,
                    IsReadOnly = descriptor.IsReadOnly,
                };
                GridViewColumnExtensions.MarkAutoGenerated(column);
                var args = new GridViewAutoGeneratingColumnEventArgs(column, new ItemPropertyInfo(descriptor.Name, descriptor.PropertyType, descriptor));
                AutoGeneratingColumn?.Invoke(this, args);
                if (!args.Cancel)
                    columns.Add(args.Column);
            }
        }

        private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (GridViewColumn column in e.OldItems)
                    column.Owner = null;
            if (e.NewItems != null)
                foreach (GridViewColumn column in e.NewItems)
                {
                    if (column.DisplayIndex < 0)
                        column.SetCurrentValue(GridViewColumn.DisplayIndexProperty, columns.IndexOf(column));
                    column.Owner = this;
                }
            Rebind();
        }

        /// <summary>Copies the current cell's value, unless CopyingCellClipboardContent cancels it.</summary>
        private void CopyCurrentCell()
        {
            var cell = CurrentCell;
            if (cell == null)
                return;
            var args = new GridViewCellClipboardEventArgs(new GridViewCellInfo(cell.Column, cell.DataContext));
            CopyingCellClipboardContent?.Invoke(this, args);
            if (args.Cancel != true)
            {
                var value = (cell.Column as GridViewBoundColumnBase)?.GetValueForItem(cell.DataContext);
                Clipboard.SetText(value?.ToString() ?? string.Empty);
            }
        }

        private void ApplyGroupDescriptors()
        {
            base.Items.GroupDescriptions.Clear();
            foreach (var descriptor in groupDescriptors)
                base.Items.GroupDescriptions.Add(new PropertyGroupDescription(descriptor.Member));
        }
    }

    internal static class GridViewColumnExtensions
    {
        private static readonly DependencyProperty IsAutoGeneratedProperty =
            DependencyProperty.RegisterAttached("IsAutoGenerated", typeof(bool), typeof(GridViewColumnExtensions), new PropertyMetadata(false));

        internal static void MarkAutoGenerated(GridViewColumn column)
        {
            column.SetValue(IsAutoGeneratedProperty, true);
        }

        internal static bool IsAutoGenerated(this GridViewColumn column)
        {
            return (bool)column.GetValue(IsAutoGeneratedProperty);
        }
    }
}
