// Stand-in for Telerik UI for WPF: the RadGridView columns. A column holds its header, place,
// width and binding; a bound column reads an item's value through its binding.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class GridViewColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(GridViewColumn), new PropertyMetadata(null, OnLayoutChanged));

        public static readonly DependencyProperty DisplayIndexProperty =
            DependencyProperty.Register(nameof(DisplayIndex), typeof(int), typeof(GridViewColumn), new PropertyMetadata(-1, OnDisplayIndexChanged));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(false));

        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register(nameof(Width), typeof(GridViewLength), typeof(GridViewColumn), new PropertyMetadata(GridViewLength.Auto, OnLayoutChanged));

        private readonly AggregateFunctionCollection aggregateFunctions = new AggregateFunctionCollection();

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>Place of the column in the grid; -1 until the column is in a grid.</summary>
        public int DisplayIndex
        {
            get { return (int)GetValue(DisplayIndexProperty); }
            set { SetValue(DisplayIndexProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public GridViewLength Width
        {
            get { return (GridViewLength)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        /// <summary>Name of the column in its grid; defaults to the bound property's path.</summary>
        public string UniqueName { get; set; }

        public AggregateFunctionCollection AggregateFunctions
        {
            get { return aggregateFunctions; }
        }

        internal RadGridView Owner { get; set; }

        private static void OnDisplayIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var column = (GridViewColumn)d;
            column.Owner?.OnColumnReordered(column);
        }

        private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((GridViewColumn)d).Owner?.Rebind();
        }

        /// <summary>The element that shows this column's value for one item.</summary>
        internal virtual FrameworkElement CreateCellContent(object item)
        {
            return new TextBlock();
        }

        /// <summary>The element that edits this column's value for one item, or null when it cannot.</summary>
        internal virtual FrameworkElement CreateEditor(object item)
        {
            return null;
        }
    }

    /// <summary>A column bound to a member of the row item through DataMemberBinding.</summary>
    public class GridViewBoundColumnBase : GridViewColumn
    {
        private Binding dataMemberBinding;

        public Binding DataMemberBinding
        {
            get { return dataMemberBinding; }
            set
            {
                dataMemberBinding = value;
                if (string.IsNullOrEmpty(UniqueName))
                    UniqueName = value?.Path?.Path;
            }
        }

        /// <summary>Type of the bound values.</summary>
        public Type DataType { get; set; }

        /// <summary>Evaluates DataMemberBinding on the item (the item itself when there is no binding).</summary>
        public object GetValueForItem(object item)
        {
            if (dataMemberBinding == null || item == null)
                return item;
            var probe = new TextBlock { DataContext = item };
            var binding = CopyBinding(dataMemberBinding, BindingMode.OneWay);
            BindingOperations.SetBinding(probe, FrameworkElement.TagProperty, binding);
            var value = probe.Tag;
            BindingOperations.ClearBinding(probe, FrameworkElement.TagProperty);
            return value;
        }

        internal override FrameworkElement CreateCellContent(object item)
        {
            var text = new TextBlock { DataContext = item };
            if (dataMemberBinding != null)
                text.SetBinding(TextBlock.TextProperty, CopyBinding(dataMemberBinding, BindingMode.OneWay));
            else
                text.Text = item?.ToString();
            return text;
        }

        internal override FrameworkElement CreateEditor(object item)
        {
            if (IsReadOnly || dataMemberBinding == null)
                return null;
            var box = new TextBox { DataContext = item };
            box.SetBinding(TextBox.TextProperty, CopyBinding(dataMemberBinding, BindingMode.TwoWay));
            return box;
        }

        /// <summary>A fresh binding with the same path, converter and format, for one element.</summary>
        internal static Binding CopyBinding(Binding source, BindingMode mode)
        {
            return new Binding
            {
                Path = source.Path,
                Converter = source.Converter,
                ConverterParameter = source.ConverterParameter,
                ConverterCulture = source.ConverterCulture,
                StringFormat = mode == BindingMode.TwoWay ? null : source.StringFormat,
                Mode = mode,
            };
        }
    }

    public class GridViewDataColumn : GridViewBoundColumnBase
    {
        public static readonly DependencyProperty TextAlignmentProperty =
            DependencyProperty.Register(nameof(TextAlignment), typeof(TextAlignment), typeof(GridViewDataColumn), new PropertyMetadata(TextAlignment.Left));

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        internal override FrameworkElement CreateCellContent(object item)
        {
            var element = base.CreateCellContent(item);
            ((TextBlock)element).TextAlignment = TextAlignment;
            return element;
        }
    }

    public class GridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
    }

    /// <summary>Width of a grid column: a number of pixels, or Auto (shown as 100 pixels).</summary>
    public struct GridViewLength
    {
        private const double AutoDisplayWidth = 100;

        public static readonly GridViewLength Auto = new GridViewLength(double.NaN);

        [System.Text.Json.Serialization.JsonConstructor]
        public GridViewLength(double value)
        {
            Value = value;
        }

        /// <summary>Width in pixels; NaN for Auto.</summary>
        public double Value { get; }

        /// <summary>The width the column is drawn with.</summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public double DisplayValue
        {
            get { return double.IsNaN(Value) ? AutoDisplayWidth : Value; }
        }
    }
}
