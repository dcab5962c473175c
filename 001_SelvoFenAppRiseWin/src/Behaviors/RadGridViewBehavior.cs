/*
 * Lets XAML turn on whole-row selection for a RadGridView through one attached bool. Setting it
 * true forces single selection and hooks a MouseDown handler that climbs from the clicked element
 * to its row and selects it. Setting it false only unhooks the handler, and SelectionMode stays
 * Single.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Behaviors
{
    public static class RadGridViewBehavior
    {
        public static readonly DependencyProperty FullRowSelectProperty =
            DependencyProperty.RegisterAttached(
                "FullRowSelect",
                typeof(bool),
                typeof(RadGridViewBehavior),
                new UIPropertyMetadata(false, OnFullRowSelectChanged));

        public static bool GetFullRowSelect(RadGridView grid)
        {
            return (bool)grid.GetValue(FullRowSelectProperty);
        }

        public static void SetFullRowSelect(RadGridView grid, bool value)
        {
            grid.SetValue(FullRowSelectProperty, value);
        }

        /// <summary>
        /// Fires for any object the value is set on, and non-grid targets are ignored. A null or
        /// false value detaches the handler, and removing a handler that was never added does
        /// nothing.
        /// </summary>
        static void OnFullRowSelectChanged(DependencyObject depObj,
                                            DependencyPropertyChangedEventArgs e)
        {
            if (depObj is not RadGridView grid)
                return;

            if (e.NewValue is not bool || !(bool)e.NewValue)
            {
                grid.MouseDown -= OnMouseDown;
                return;
            }

            if ((bool)e.NewValue)
            {
                grid.SelectionMode = SelectionMode.Single;
                grid.MouseDown += OnMouseDown;
            }
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Starts at the element actually hit, such as a text block inside a cell, and climbs
            // parents until it reaches a GridViewRow or the root (null).
            DependencyObject dep = (DependencyObject)e.OriginalSource;
            // iteratively traverse the visual tree
            while (dep != null && dep is not GridViewRow)
                dep = VisualTreeHelper.GetParent(dep);

            // A click outside every row ends with dep null, so no selection changes.
            if (dep is not GridViewRow row)
                return;

            row.IsSelected = true;

        }
    }
}
