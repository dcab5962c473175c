/*
 * Lets a RadGridView opt in, through an attached boolean, to having its last row reopened for
 * editing and selected after an item is added. Turning the property on subscribes two static
 * handlers: AddingNewDataItem clears the selection and raises a flag, and RowEditEnded sees that
 * flag, then edits, scrolls to and selects the grid's last item. The flag is a single static
 * field, so every grid using the behavior shares it.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Behaviors
{
    public class RadGridViewAutoselectNewItemBehavior
    {
        public static bool GetAutoselectNewItem(RadGridView grid)
        {
            return (bool)grid.GetValue(AutoselectNewItemProperty);
        }

        public static void SetAutoselectNewItem(RadGridView grid, bool value)
        {
            grid.SetValue(AutoselectNewItemProperty, value);
        }

        /// <summary>
        /// Defaults to false, so nothing is subscribed until a grid sets the property to true.
        /// </summary>
        public static readonly DependencyProperty AutoselectNewItemProperty =
            DependencyProperty.RegisterAttached("AutoselectNewItem", typeof(bool),
            typeof(RadGridViewAutoselectNewItemBehavior), new UIPropertyMetadata(false,
                OnAutoselectNewItemChanged));

        /// <summary>
        /// Raised by the adding handler and lowered at the end of every RowEditEnded, so only the
        /// first edit end after an add triggers the reselection.
        /// </summary>
        static bool isAdding = false;

        private static void OnAutoselectNewItemChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            RadGridView radGridView = depObj as RadGridView;

            if (radGridView == null)
            {
                return;
            }

            if (!(e.NewValue is bool))
            {
                try
                {
                    radGridView.AddingNewDataItem -= RadGridView_AddingNewDataItem;
                    radGridView.RowEditEnded -= RadGridView_RowEditEnded;
                }
                catch (Exception)
                {
                }
                return;
            }

            if ((bool)e.NewValue)
            {
                radGridView.AddingNewDataItem += RadGridView_AddingNewDataItem;
                radGridView.RowEditEnded += RadGridView_RowEditEnded;
            }
        }

        private static void RadGridView_AddingNewDataItem(object sender, GridViewAddingNewEventArgs e)
        {
            (sender as RadGridView).SelectedItem = null;
            isAdding = true;
        }

        private static void RadGridView_RowEditEnded(object sender, GridViewRowEditEndedEventArgs e)
        {
            try
            {
                if ((isAdding) && ((sender as RadGridView).Items.Count > 0))
                {

                    // Items.Count - 1 picks the last item in the view; for example, 5 items gives
                    // index 4. The Count > 0 check above keeps the index from being -1.
                    var entityRow = (sender as RadGridView).Items[(sender as RadGridView).Items.Count - 1];
                    (sender as RadGridView).Items.EditItem(entityRow);
                    (sender as RadGridView).ScrollIntoView(entityRow);
                    (sender as RadGridView).BeginEdit();

                    (sender as RadGridView).SelectedItem = entityRow;
                }
            }
            catch (Exception)
            {
            }
            // This sits outside the try, so an exception in the block above still lowers the flag.
            isAdding = false;
        }
    }
}
