/*
 * Makes Contains the preselected operator in a RadGridView's column filters while an attached bool
 * is true. Turning the flag on subscribes to the grid's FilterOperatorsLoading event, and turning
 * it off unsubscribes. Each time a column's operator list is built, the handler picks Contains for
 * both filter conditions, but only if that column offers Contains. A column whose list lacks it
 * keeps the defaults it already had.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Win.Behaviors
{
    public class RadGridViewFiltersBehavior
    {
        public static readonly DependencyProperty FiltersContainDefaultProperty =
            DependencyProperty.RegisterAttached(
                "FiltersContainDefault",
                typeof(bool),
                typeof(RadGridViewFiltersBehavior),
                new UIPropertyMetadata(false, OnFiltersContainDefaultChanged));

        public static bool GetFiltersContainDefault(RadGridView grid)
        {
            return (bool)grid.GetValue(FiltersContainDefaultProperty);
        }

        public static void SetFiltersContainDefault(RadGridView grid, bool value)
        {
            grid.SetValue(FiltersContainDefaultProperty, value);
        }

        static void OnFiltersContainDefaultChanged(DependencyObject depObj,
                                                    DependencyPropertyChangedEventArgs e)
        {
            if (depObj is not RadGridView grid)
                return;

            // Null or false detaches the handler. A later true attaches it again, so toggling does
            // not stack subscriptions.
            if (e.NewValue is not bool || !(bool)e.NewValue)
            {
                grid.FilterOperatorsLoading -= GridView_FilterOperatorsLoading;
                return;
            }

            if ((bool)e.NewValue)
            {
                grid.FilterOperatorsLoading += GridView_FilterOperatorsLoading;
            }
        }

        /// <summary>
        /// Runs once per column filter as its operators load, so the choice is made per column
        /// rather than once for the grid.
        /// </summary>
        private static void GridView_FilterOperatorsLoading(object sender, FilterOperatorsLoadingEventArgs e)
        {
            try
            {
                if (e.AvailableOperators.Contains(FilterOperator.Contains))
                {
                    // Default filter operator is Contains
                    e.DefaultOperator1 = FilterOperator.Contains;
                    e.DefaultOperator2 = FilterOperator.Contains;
                }
            }
            catch (Exception)
            {
                // Some unexpected issues while getting the available operators.
            }
        }
    }
}
