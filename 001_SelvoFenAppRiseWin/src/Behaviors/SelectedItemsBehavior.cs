/*
 * Keeps a RadMultiColumnComboBox's SelectedItems and a bound observable list in step in both
 * directions. Setting the attached SelectedItems value creates one SelectedItemsBehavior per combo
 * and parks it in a private attached property, so the next value can find and detach it. The bound
 * list is first copied into the combo. After that, a change on either side clears the other side
 * and refills it from the changed side, with both subscriptions paused during the copy so the copy
 * does not echo back.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Threading;
using System.Windows;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Behaviors
{
    public class SelectedItemsBehavior : ViewModelBase
    {
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.RegisterAttached("SelectedItems", typeof(INotifyCollectionChanged), typeof(SelectedItemsBehavior),
                new PropertyMetadata(OnSelectedItemsPropertyChanged));

        /// <summary>
        /// Holds a combo's live behavior instance, which keeps it reachable and lets the next
        /// change to SelectedItems unsubscribe it.
        /// </summary>
        private static readonly DependencyProperty BehaviorProperty =
            DependencyProperty.RegisterAttached("Behavior", typeof(SelectedItemsBehavior), typeof(SelectedItemsBehavior));

        /// <summary>
        /// A single process-local mutex shared by every instance, so only one clear-and-refill runs
        /// at a time across threads.
        /// </summary>
        private static Mutex needToWork = new();
        private readonly RadMultiColumnComboBox comboBox;
        private readonly INotifyCollectionChanged selectedItems;

        public SelectedItemsBehavior(RadMultiColumnComboBox combo, INotifyCollectionChanged selectedItems)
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
        /// Detaches the old instance before anything else, so rebinding never leaves two syncers on
        /// one combo. A null value or a non-combo target only clears.
        /// </summary>
        private static void OnSelectedItemsPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (dependencyObject.GetValue(BehaviorProperty) is SelectedItemsBehavior oldBehavior)
            {
                oldBehavior.UnsubscribeFromEvents();
                dependencyObject.ClearValue(BehaviorProperty);
            }

            if (dependencyObject is RadMultiColumnComboBox combo && e.NewValue is INotifyCollectionChanged items)
            {
                SelectedItemsBehavior behavior = new(combo, items);
                behavior.Attach();
                dependencyObject.SetValue(BehaviorProperty, behavior);
            }
        }

        /// <summary>
        /// On attach, the list is copied into the combo, so the bound list wins initially. The -=
        /// before += keeps a single subscription on the list.
        /// </summary>
        private void Attach()
        {
            if (comboBox != null && selectedItems != null)
            {
                UpdateTransfer(selectedItems);
                selectedItems.CollectionChanged -= ContextSelectedItems_CollectionChanged;
                selectedItems.CollectionChanged += ContextSelectedItems_CollectionChanged;
            }
        }

        private void UpdateTransfer(object items)
        {
            Transfer(items as IList, comboBox.SelectedItems);
            comboBox.SelectionChanged += ComboSelectionChanged;
        }

        /// <summary>
        /// Pausing events first stops the SelectionChanged raised by refilling the combo from
        /// copying the list straight back.
        /// </summary>
        private void ContextSelectedItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            UnsubscribeFromEvents();
            Transfer(selectedItems as IList, comboBox.SelectedItems);
            SubscribeToEvents();
        }

        private void ComboSelectionChanged(object? sender, SelectionChangeEventArgs e)
        {
            UnsubscribeFromEvents();
            Transfer(comboBox.SelectedItems, selectedItems as IList);
            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            comboBox.SelectionChanged += ComboSelectionChanged;
            if (selectedItems != null)
                selectedItems.CollectionChanged += ContextSelectedItems_CollectionChanged;
        }

        private void UnsubscribeFromEvents()
        {
            comboBox.SelectionChanged -= ComboSelectionChanged;
            if (selectedItems != null)
                selectedItems.CollectionChanged -= ContextSelectedItems_CollectionChanged;
        }

        /// <summary>
        /// Replaces the target's contents with the source's items in order: a source of [A, B] and
        /// a target of [C] leave the target as [A, B]. A null on either side does nothing, and an
        /// exception partway is swallowed with the target partly filled.
        /// </summary>
        public static void Transfer(IList? source, IList? target)
        {
            if (source == null || target == null)
                return;

            try
            {
                needToWork.WaitOne();
                target.Clear();
                foreach (object s in source)
                    target.Add(s);
                needToWork.ReleaseMutex();
            }
            catch (Exception)
            {
                needToWork.ReleaseMutex();
            }
        }
    }
}
