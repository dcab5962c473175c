/*
 * Handles the RadVirtualGrid events of a generic CRUD grid, reading columns, selection and rows
 * from the CrudPageViewModel found in DataContext. Cell decoration maps a column index onto the
 * visible columns ordered by Ordre. It paints selected cells gold on red, and otherwise tints rows
 * from an optional Background_Color property. That property's presence is probed once and cached
 * in the three fields. A right click moves the selection under the pointer, and boolean columns
 * get one of three checkbox templates.
 */
using SelvoFen.App.Rise.Frontend.Tools;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Win.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.VirtualGrid;

namespace SelvoFen.App.Rise.Win.Pages;

/// <summary>
/// Logique d'interaction pour GenericModuleControl.xaml
/// </summary>
public partial class GenericModuleControl
    {
        /// <summary>
        /// Set when the first row item is found: true when its type has a Background_Color
        /// property, false otherwise.
        /// </summary>
        private bool? propertyBackground = null;
        /// <summary>
        /// Cached reflection handle for that property; while null, no per-row tint is applied.
        /// </summary>
        private PropertyInfo? backgroundColorProperty = null;
        /// <summary>
        /// Once true it is never reset, so later items of another type keep the first probe's
        /// result.
        /// </summary>
        private bool backgroundColorPropertyAlreadyChecked = false;

        public GenericModuleControl()
        {
            InitializeComponent();
        }

        public void gridView_OverlayBrushesNeeded(object sender, OverlayBrushesEventArgs e)
        {
            // Takes every static property of Brushes whose value is a Brush, by reflection, so the
            // grid's overlay list holds all predefined WPF colours.
            var knownBrushes = typeof(Brushes).GetProperties()
                .Select(p => new
                {
                    p.Name,
                    Brush = p.GetValue(null) as Brush
                })
                .Where(x => x.Brush is not null)
                .ToArray();

            foreach (var item in knownBrushes)
            {
                e.Brushes.Add(item.Brush);
            }
        }


        public void gridView_CellDecorationsNeeded(object sender, CellDecorationEventArgs e)
        {
            // e.ColumnIndex is used as a position among the shown columns sorted by Ordre, so that
            // order must match the grid's; ColumnIndex 2 picks the third shown column.
            var colonne = (DataContext as CrudPageViewModel)?.ColonnesRangement?
              .Where(x => x.Show)
              .OrderBy(x => x.Ordre)
              .ElementAt(e.ColumnIndex);
            if (colonne is not null)
            {
                var alignment = colonne.Alignment;
                e.CellTextAlignment = colonne.Alignment;
            }

            // Only rows with index 0 or more get selection colours and tints.
            if (e.RowIndex >= 0)
            {
                // Row selection checks SelectedRowIndexes, while any other unit checks
                // SelectedCells for this exact row and column; a missing view model yields null,
                // treated as not selected.
                var selected =
                    (DataContext as CrudPageViewModel)?.SelectionUnit ==
                    VirtualGridSelectionUnit.Row
                        ? (DataContext as CrudPageViewModel)?.SelectedRowIndexes?.Contains(e.RowIndex)
                        : (DataContext as CrudPageViewModel)?.SelectedCells?.Any(
                            x => x.RowIndex == e.RowIndex && x.ColumnIndex == e.ColumnIndex);
                if (selected ?? false)
                {
                    e.Background = Brushes.Gold;
                    e.Foreground = Brushes.Red;
                    // Returning here lets the selection colours win over any row tint.
                    return;
                }

                object? o = null;

                // The probe repeats on later cells until BypassSource yields a non-null item.
                if (propertyBackground is null && backgroundColorPropertyAlreadyChecked == false)
                {
                    o = (DataContext as CrudPageViewModel)?.DataProvider?.BypassSource?
                        .GetItemAt(e.RowIndex);
                    if (o is not null)
                    {
                        var items = o?.GetType().GetProperties().ToList();
                        backgroundColorProperty = items?.FirstOrDefault(x => x.Name == nameof(BackgroundColorOption.Background_Color));
                        propertyBackground = backgroundColorProperty is not null;
                        backgroundColorPropertyAlreadyChecked = true;
                    }
                }

                if (backgroundColorProperty is not null)
                {
                    // Reuses the item the probe fetched for this cell, otherwise fetches it by row
                    // index.
                    o ??= (DataContext as CrudPageViewModel)?.DataProvider?.BypassSource?
                        .GetItemAt(e.RowIndex);
                    if (o is not null)
                    {
                        // A value BrushConvert cannot parse, or a failed read, is swallowed so the
                        // cell keeps its default background; a null brush also leaves it
                        // unchanged.
                        try
                        {
                            var x = BrushConvert.FromString(backgroundColorProperty?.GetValue(o)?.ToString());
                            if (x is not null)
                                e.Background = x;
                        }
                        catch (Exception)
                        {
                            // No Error
                        }
                    }
                }
            }
        }

        public void gridView_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Acts only when the click lands on a cell canvas of a RadVirtualGrid.
            if (e?.OriginalSource is CanvasInputBorder c
                && sender is RadVirtualGrid grid)
            {
                // -1 stands for no row or column under the pointer and skips the selection.
                var rowIndex = grid?.GetRowIndexAtMousePosition(c) ?? -1;
                var columnIndex = grid?.GetColumnIndexAtMousePosition(c) ?? -1;

                if (rowIndex >= 0 && columnIndex >= 0)
                {

                    if (grid.SelectionUnit == VirtualGridSelectionUnit.Row)
                    {
                        grid.SelectedIndex = rowIndex;
                    }
                    else if (grid.SelectionUnit == VirtualGridSelectionUnit.Column)
                    {
                        grid.SelectedIndex = columnIndex;
                    }
                    else
                    {
                        // Cell mode selects a single 1 by 1 region; CellRegion takes the column
                        // first, then the row.
                        grid.SelectCellRegion(new CellRegion(columnIndex, rowIndex, 1, 1));
                    }
                }
            }
        }

        private void gridView_CellTemplateNeeded(object sender, CellTemplateEventArgs e)
        {
            // Only cells with a data item get a template; others keep the grid's default.
            if (e.DataItem is { } o)
            {
                var colonnes = (DataContext as CrudPageViewModel)?.ColonnesRangement?
                   .Where(x => x.Show)
                   .OrderBy(x => x.Ordre)
                   .ToList() ?? new List<Mvvm.VirtualGrid.ColonneRangement>();

                // Finds the column's declared type among the provider's item properties, matched
                // by the shown column's PropertyName.
                var type = (DataContext as CrudPageViewModel)?.DataProvider?.ItemProperties?.FirstOrDefault(x => x.Name == colonnes.ElementAt(e.ColumnIndex)?.PropertyName)?.PropertyType;
                if (type == typeof(bool?) || type == typeof(bool))
                {
                    var propertyName = colonnes.ElementAt(e.ColumnIndex)?.PropertyName;
                    var propertyValue = o.GetType().GetProperties().ToList().FirstOrDefault(x => x.Name == propertyName)
                        .GetValue(o);
                    // null, true and false each map to their own checkbox resource; columns of
                    // other types leave DataTemplate unset.
                    if (propertyValue is null)
                        e.DataTemplate = Resources["CheckBox_NullState"] as DataTemplate;
                    else if (propertyValue is true)
                        e.DataTemplate = Resources["CheckBox_Checked"] as DataTemplate;
                    else if (propertyValue is false)
                        e.DataTemplate = Resources["CheckBox_Unchecked"] as DataTemplate;
                }
            }
        }
    }
