/*
 * Handlers for preview left-button presses on grids that climb the visual tree from the clicked
 * element to its enclosing cell. For a Telerik grid, the cell found is put into edit mode. For a
 * WPF DataGrid, an editable cell is focused and either the cell or its row is selected, depending
 * on the grid's selection unit. Any failure during the climb or the edit ends the work quietly.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Helpers
{
    public static class EventHelper
    {
        #region RadGridViewPreviewMouseLeftButtonDownEvent
        internal static void RadGridViewPreviewMouseLeftButtonDownEvent(object sender, RoutedEventArgs e)
        {
            var origineEvent = e as MouseButtonEventArgs;
            DependencyObject originalSource = null;
            if (origineEvent != null)
            {
                originalSource = origineEvent.OriginalSource as DependencyObject;
                // Walks up one parent at a time until a GridViewCell is reached or the root's null
                // parent ends the loop, so a click on a cell's inner text resolves to the cell.
                while (originalSource != null && !(originalSource is GridViewCell))
                {
                    try
                    {
                        originalSource = System.Windows.Media.VisualTreeHelper.GetParent(originalSource);
                    }
                    catch (Exception)
                    {
                        // GetParent throws for an element that is neither Visual nor Visual3D,
                        // such as a Run; this ends the search with no cell.
                        originalSource = null;
                    }
                }
            }
            GridViewCell cellule = null;
            if (originalSource != null)
            {
                cellule = originalSource as GridViewCell;
            }

            try
            {
                // Null when the click landed outside any cell, so nothing is edited.
                cellule?.BeginEdit();
            }
            catch (Exception) { }
        }
        #endregion
        #region DataGridPreviewMouseLeftButtonDownEvent
        internal static void DataGridPreviewMouseLeftButtonDownEvent(object sender, RoutedEventArgs e)
        {
            MouseButtonEventArgs eventArgs;
            eventArgs = e as MouseButtonEventArgs;
            DependencyObject originalSource = null;
            if (eventArgs != null)
            {
                originalSource = eventArgs.OriginalSource as DependencyObject;
                while (originalSource != null && !(originalSource is System.Windows.Controls.DataGridCell))
                {
                    try
                    {
                        originalSource = System.Windows.Media.VisualTreeHelper.GetParent(originalSource);
                    }
                    catch (Exception)
                    {
                        originalSource = null;
                    }
                }
            }
            System.Windows.Controls.DataGridCell cellule = null;
            System.Windows.Controls.DataGrid dataGrid = null;
            if (originalSource != null)
            {
                cellule = originalSource as System.Windows.Controls.DataGridCell;
            }
            if (cellule != null)
            {
                // Only cells that are not already editing and not read-only are touched, so clicks
                // inside an open editor are left alone.
                if (!cellule.IsEditing && !cellule.IsReadOnly)
                {
                    if (!cellule.IsFocused)
                    {
                        cellule.Focus();
                    }
                    dataGrid = FindVisualParent<System.Windows.Controls.DataGrid>(cellule);
                    if (dataGrid != null)
                    {
                        // With any selection unit other than FullRow the cell itself is selected;
                        // with FullRow the containing row is selected instead.
                        if (dataGrid.SelectionUnit != System.Windows.Controls.DataGridSelectionUnit.FullRow)
                        {
                            if (!cellule.IsSelected)
                                cellule.IsSelected = true;
                        }
                        else
                        {
                            System.Windows.Controls.DataGridRow row = FindVisualParent<System.Windows.Controls.DataGridRow>(cellule);
                            if (row != null && !row.IsSelected)
                            {
                                row.IsSelected = true;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns the element itself if it is already a T, else the nearest T ancestor, or null
        /// when the root or a parent that is not a UIElement is reached first.
        /// </summary>
        static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            UIElement parent = element;
            while (parent != null)
            {
                T correctlyTyped = parent as T;
                if (correctlyTyped != null)
                {
                    return correctlyTyped;
                }
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent) as UIElement;
            }
            return null;
        }
    }
}
