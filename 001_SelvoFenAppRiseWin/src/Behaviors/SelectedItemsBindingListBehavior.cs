/*
 * Applies the same two-way combo and list sync to lists implementing IBindingList, listening to
 * ListChanged instead of CollectionChanged. The attached property is typed
 * INotifyCollectionChanged, yet a behavior is only created when the value is also an IBindingList.
 * Any other value just detaches the previous instance. Copies go through the IList Transfer
 * extension from SelvoFen.Extensions, and no mutex is used.
 */
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using SelvoFen.Extensions;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Behaviors
{
    public class SelectedItemsBindingListBehavior : ViewModelBase
    {
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.RegisterAttached("SelectedItems", typeof(INotifyCollectionChanged), typeof(SelectedItemsBindingListBehavior),
                new PropertyMetadata(OnSelectedItemsPropertyChanged));

        /// <summary>
        /// Holds a combo's live instance so the next SelectedItems change can detach it before a
        /// new one is built.
        /// </summary>
        private static readonly DependencyProperty BehaviorProperty =
            DependencyProperty.RegisterAttached("Behavior", typeof(SelectedItemsBindingListBehavior), typeof(SelectedItemsBindingListBehavior));

        private readonly RadMultiColumnComboBox comboBox;
        private readonly IBindingList selectedItems;

        public SelectedItemsBindingListBehavior(RadMultiColumnComboBox combo, IBindingList selectedItems)
        {
            comboBox = combo;
            this.selectedItems = selectedItems;
        }

        public static void SetSelectedItems(DependencyObject dependencyObject, INotifyCollectionChanged selectedItems)
        {
            dependencyObject.SetValue(SelectedItemsProperty, selectedItems);
        }

        public static INotifyCollectionChanged GetSelectedItems(DependencyObject dependencyObject)
        {
            return (INotifyCollectionChanged)dependencyObject.GetValue(SelectedItemsProperty);
        }

        /// <summary>
        /// Detaches first, so switching lists never leaves two handlers on one combo. A
        /// non-IBindingList value ends with no sync at all.
        /// </summary>
        private static void OnSelectedItemsPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (dependencyObject.GetValue(BehaviorProperty) is SelectedItemsBindingListBehavior oldBehavior)
            {
                oldBehavior.UnsubscribeFromEvents();
                dependencyObject.ClearValue(BehaviorProperty);
            }

            if (dependencyObject is RadMultiColumnComboBox combo && e.NewValue is IBindingList items)
            {
                SelectedItemsBindingListBehavior behavior = new(combo, items);
                behavior.Attach();
                dependencyObject.SetValue(BehaviorProperty, behavior);
            }
        }

        /// <summary>
        /// The list is copied into the combo first. The -= before += keeps one ListChanged
        /// subscription even if Attach runs again on this instance.
        /// </summary>
        private void Attach()
        {
            if (comboBox != null && selectedItems != null)
            {
                UpdateTransfer(selectedItems);
                selectedItems.ListChanged -= ContextSelectedItems_CollectionChanged;
                selectedItems.ListChanged += ContextSelectedItems_CollectionChanged;
            }
        }

        private void UpdateTransfer(object items)
        {
            Transfer(items as IList, comboBox.SelectedItems);
            comboBox.SelectionChanged += ComboSelectionChanged;
        }

        /// <summary>
        /// Every ListChanged notification, whatever its kind, triggers a full recopy into the
        /// combo. Events are paused so the combo's own SelectionChanged does not write back into
        /// the list.
        /// </summary>
        private void ContextSelectedItems_CollectionChanged(object? sender, ListChangedEventArgs e)
        {
            UnsubscribeFromEvents();
            Transfer(selectedItems, comboBox.SelectedItems);
            SubscribeToEvents();
        }

        /// <summary>
        /// IBindingList already derives from IList, so the list is passed directly without the as
        /// IList cast used in the observable version.
        /// </summary>
        private void ComboSelectionChanged(object? sender, SelectionChangeEventArgs e)
        {
            UnsubscribeFromEvents();
            Transfer(comboBox.SelectedItems, selectedItems);
            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            comboBox.SelectionChanged += ComboSelectionChanged;
            if (selectedItems != null)
            { 
                selectedItems.ListChanged += ContextSelectedItems_CollectionChanged;
            }
        }

        private void UnsubscribeFromEvents()
        {
            comboBox.SelectionChanged -= ComboSelectionChanged;
            if (selectedItems != null)
            { 
                selectedItems.ListChanged -= ContextSelectedItems_CollectionChanged;
            }
        }

        /// <summary>
        /// Skips the copy when either side is null. Otherwise the result depends on the Transfer
        /// extension method on IList.
        /// </summary>
        public static void Transfer(IList? source, IList? target)
        {
            if (source == null || target == null)
                return;

            source.Transfer(target);
        }
    }
}
