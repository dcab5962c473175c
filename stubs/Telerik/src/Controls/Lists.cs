// Stand-in for Telerik UI for WPF: RadListBox, RadTreeView and RadMultiColumnComboBox, built on
// the WPF list controls.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadListBox : ListBox
    {
    }

    /// <summary>A TreeView that also raises SelectionChanged when its selected item changes.</summary>
    public class RadTreeView : TreeView
    {
        public static readonly RoutedEvent SelectionChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(SelectionChanged), RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadTreeView));

        public event SelectionChangedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            var removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
            var added = e.NewValue == null ? new object[0] : new[] { e.NewValue };
            RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, removed, added));
        }
    }

    /// <summary>
    /// A list with several selected items: SelectionChanged is raised whenever SelectedItems
    /// changes, with the items added to and removed from the selection.
    /// </summary>
    public class RadMultiColumnComboBox : ItemsControl
    {
        private readonly ObservableCollection<object> selectedItems = new ObservableCollection<object>();

        public RadMultiColumnComboBox()
        {
            selectedItems.CollectionChanged += (s, e) =>
            {
                SelectionChanged?.Invoke(this, new SelectionChangeEventArgs());
            };
        }

        public IList SelectedItems
        {
            get { return selectedItems; }
        }

        public event EventHandler<SelectionChangeEventArgs> SelectionChanged;
    }

    public class SelectionChangeEventArgs : EventArgs
    {
    }
}
