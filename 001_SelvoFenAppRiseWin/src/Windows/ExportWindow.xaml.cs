/*
 * Exports a grid's contents to a file the user picks, by copying them into a Telerik spreadsheet
 * Workbook and handing that to a format provider chosen in the view model. A window is built
 * around a page view model, a RadGridView or a RadVirtualGrid, and Export then builds the workbook
 * through one of two CreateWorkbook paths. The RadGridView path writes an optional header row,
 * then groups as merged, indented header rows with their data rows beneath, and finally sizes the
 * indent and data columns. The virtual grid path writes a header row and data rows from a
 * CustomDataProvider, using the shown ColonneRangement entries in Ordre order. Both paths type
 * cell values the same way, and the thread culture may be switched for the export and put back
 * afterwards.
 */
using SelvoFen.App.Rise.Mvvm.VirtualGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Microsoft.Win32;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Interaction logic for ExportWindow.xaml
    /// </summary>
    public partial class ExportWindow : Window
    {
        /// <summary>
        /// Set only by the page constructor; when set, its grids take precedence over the base grid
        /// fields.
        /// </summary>
        readonly CrudPageViewModel Page;
        readonly RadGridView baseRadGridView;
        readonly RadVirtualGrid baseRadVirtualGrid;
        /// <summary>
        /// Prefers the page's grid to export and falls back to the grid passed to the RadGridView
        /// constructor; a null result is what sends Export down the virtual grid path.
        /// </summary>
        private RadGridView GridView => Page?.radGridViewToExport ?? baseRadGridView;
        private RadVirtualGrid VirtualGrid => Page?.virtualGrid ?? baseRadVirtualGrid;

        /// <summary>
        /// Supplies the export formats, the selected format and the header, group header and data
        /// row colours used for fills; null if DataContext holds another type.
        /// </summary>
        private ExportViewModel MyDataContextConverted => this.DataContext as ExportViewModel;

        /// <summary>
        /// Width given to each leading indent column, one per group descriptor, in the RadGridView
        /// export.
        /// </summary>
        private const int WidthOfIndentColumns = 20;
        /// <summary>
        /// Culture in effect before SetCulture switched it; null when nothing needs restoring.
        /// </summary>
        private CultureInfo cultureToRestore;

        /// <summary>
        /// Each constructor creates a fresh ExportViewModel and preselects the first format, so
        /// FileHelper.ExportFormats must not be empty or First throws.
        /// </summary>
        public ExportWindow(CrudPageViewModel page)
        {
            this.InitializeComponent();
                       
            this.Page = page;

            this.DataContext = new ExportViewModel();
            MyDataContextConverted.ExportFormats = FileHelper.ExportFormats;
            MyDataContextConverted.SelectedExportFormat = MyDataContextConverted.ExportFormats.First();
        }
        public ExportWindow(RadGridView radGridView)
        {
            this.InitializeComponent();
            baseRadGridView = radGridView;
            this.DataContext = new ExportViewModel();
            MyDataContextConverted.ExportFormats = FileHelper.ExportFormats;
            MyDataContextConverted.SelectedExportFormat = MyDataContextConverted.ExportFormats.First();
        }

        /// <summary>
        /// GridView is null for this constructor, so Export always takes the virtual grid path for
        /// this grid.
        /// </summary>
        public ExportWindow(RadVirtualGrid radVirtualGrid)
        {
            this.InitializeComponent();
            baseRadVirtualGrid = radVirtualGrid;
            this.DataContext = new ExportViewModel();
            MyDataContextConverted.ExportFormats = FileHelper.ExportFormats;
            MyDataContextConverted.SelectedExportFormat = MyDataContextConverted.ExportFormats.First();
        }


        #region Event handler

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The window closes only when Export reports a written file; a cancelled dialog, an
        /// unknown format or an exception leaves it open.
        /// </summary>
        private async void Yes_Click(object sender, RoutedEventArgs e)
        {
            if (Export())
            {
                this.Close();
            }
        }

        #endregion

        /// <summary>
        /// Returns true only after the workbook has been written to the chosen stream; every other
        /// outcome returns false, and the culture is restored in finally whichever way it leaves.
        /// </summary>
        private bool Export()
        {
            try
            {
                // Done before building the workbook so ToString formatting and the double parsing
                // in AddDataRows use the grid's culture when it is switched.
                this.SetCulture();

                var formatProvider = FileHelper.GetFormatProvider(MyDataContextConverted.SelectedExportFormat);
                if (formatProvider == null)
                {
                    return false;
                }

                var saveFileDialog = new SaveFileDialog();
                // For a format named X whose provider's first extension is .ext, the filter reads
                // "X files|*.ext|All files (*.*)|*.*".
                saveFileDialog.Filter = string.Format("{0} files|*{1}|All files (*.*)|*.*",
                    MyDataContextConverted.SelectedExportFormat,
                    formatProvider?.SupportedExtensions?.FirstOrDefault());
                if (saveFileDialog.ShowDialog().GetValueOrDefault())
                {
                    using (var stream = saveFileDialog.OpenFile())
                    {
                        // A null GridView selects the virtual grid path. That path reads columns
                        // and rows from Page, or from its grid argument when there is no page.
                        var workbook = this.GridView == null ? this.CreateWorkbook(this.VirtualGrid) : this.CreateWorkbook(this.GridView);
                        // The using block disposes the stream right after the provider writes,
                        // before true is returned.
                        formatProvider.Export(workbook, stream);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                this.RestoreCulture();
            }
            return false;
        }

        /// <summary>
        /// Switches only when the grid respects its localization language and that language's
        /// specific culture differs by name, ignoring case, from the current one; otherwise
        /// cultureToRestore stays null.
        /// </summary>
        private void SetCulture()
        {
            if (this.GridView?.IsLocalizationLanguageRespected ?? false)
            {
                var culture = this.GridView.Language.GetSpecificCulture();
                if (!string.Equals(Thread.CurrentThread.CurrentCulture.Name, culture.Name, StringComparison.OrdinalIgnoreCase))
                {
                    // Saved so RestoreCulture can put it back; the virtual grid path has no
                    // GridView and never reaches this.
                    this.cultureToRestore = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        private void RestoreCulture()
        {
            if (this.cultureToRestore != null)
            {
                Thread.CurrentThread.CurrentCulture = this.cultureToRestore;
                // Cleared so a second call does nothing and the next export starts fresh.
                this.cultureToRestore = null;
            }
        }

        /// <summary>
        /// Builds the sheet top down, passing the next free row index from step to step; with N
        /// group descriptors the first N columns are indent columns and data columns start at
        /// column N.
        /// </summary>
        private Workbook CreateWorkbook(RadGridView grid)
        {
            var workbook = new Workbook();

            var worksheet = workbook.Worksheets.Add();

            // Turns off undo history so the many cell writes are not recorded as undoable steps.
            workbook.History.IsEnabled = false;
            // Only bound columns are exported, ordered by DisplayIndex, so unbound columns are
            // skipped and sheet order follows the on-screen order.
            var columns = grid.Columns
                .OfType<GridViewBoundColumnBase>()
                .OrderBy(c => c.DisplayIndex)
                .ToList();
            int startRowIndex = 0;
            // The header takes row 0 only when the grid shows headers; otherwise data starts at
            // row 0.
            if (grid.ShowColumnHeaders)
            {
                this.AddHeaderRow(worksheet, grid.GroupDescriptors.Count, columns);
                startRowIndex = 1;
            }
            // Each top-level group returns the row after its last written row, which becomes the
            // start of the next group.
            if (grid.Items.Groups != null)
            {
                for (int i = 0; i < grid.Items.Groups.Count; i++)
                {
                    var group = (QueryableCollectionViewGroup)grid.Items.Groups[i];
                    startRowIndex = this.AddGroupRow(worksheet, startRowIndex, grid.GroupDescriptors.Count, group, columns);
                }
            }
            else
            {
                // Ungrouped items are written starting at column 0.
                this.AddDataRows(worksheet, startRowIndex, 0, grid.Items, columns);
            }

            this.SetWidthOfColumns(worksheet, grid.GroupDescriptors.Count, columns);

            return workbook;
        }

        /// <summary>
        /// Example: with 2 group descriptors and 3 columns, sheet columns 0 and 1 get the indent
        /// width and columns 2 to 4 take the widths shown in the grid.
        /// </summary>
        private void SetWidthOfColumns(Worksheet worksheet, int numberOfIndentColumns, IList<GridViewBoundColumnBase> columns)
        {
            for (int i = 0; i < numberOfIndentColumns; i++)
            {
                worksheet.Columns[i].SetWidth(new ColumnWidth(WidthOfIndentColumns, false));
            }

            for (int i = 0; i < columns.Count; i++)
            {
                worksheet.Columns[numberOfIndentColumns + i].SetWidth(new ColumnWidth(columns[i].Width.DisplayValue, false));
            }
        }

        /// <summary>
        /// Headers are placed after the indent columns, but the fill spans from column 0 to the
        /// last data column, so the indent cells of row 0 are shaded too.
        /// </summary>
        private void AddHeaderRow(Worksheet worksheet, int numberOfGroupDescriptors, IList<GridViewBoundColumnBase> columns)
        {
            int columnIndex = numberOfGroupDescriptors;
            for (int i = 0; i < columns.Count; i++)
            {
                worksheet.Cells[0, columnIndex + i].SetValue(columns[i].Header.ToString());
            }

            IFill fill = new PatternFill(PatternType.Solid, MyDataContextConverted.HeaderRowColor, Colors.Transparent);
            worksheet.Cells[0, 0, 0, numberOfGroupDescriptors + columns.Count - 1].SetFill(fill);
        }

        /// <summary>
        /// startColumnIndex is the indent depth, so nested data shifts right one column per group
        /// level; each value is written as text, date, bool, int, float, double or string.
        /// </summary>
        private void AddDataRows(Worksheet worksheet, int startRowIndex, int startColumnIndex, IList items, IList<GridViewBoundColumnBase> columns)
        {
            for (int i = 0; i < items.Count; i++)
            {
                for (int j = 0; j < columns.Count; j++)
                {
                    var val = columns[j].GetValueForItem(items[i]);
                    string header = columns[j].Header.ToString();

                    int r = startRowIndex + i;
                    int c = startColumnIndex + j;
                    // Values under these two header names are stored as text, so they are not
                    // turned into numbers or dates.
                    if (header == "SSCC" || header == "Mon nom de colonne ICI")
                    {
                        string output = (val != null) ? val.ToString() : null;
                        worksheet.Cells[r, c].SetValueAsText(output);
                        continue;
                    }
                    // A boxed nullable is either null or the plain value, so this catches DateTime
                    // values; a null value falls through every check and reaches SetValue as a
                    // null string.
                    if (val is DateTime || val is DateTime?)
                    {
                        if (val != null)
                        {
                            worksheet.Cells[r, c].SetValue((DateTime)val);
                            continue;
                        }
                    }

                    if (val is bool || val is bool?)
                    {
                        if (val != null)
                        {
                            worksheet.Cells[r, c].SetValue((bool)val);
                            continue;
                        }
                    }

                    if (val is int || val is int?)
                    {
                        if (val != null)
                        {
                            worksheet.Cells[r, c].SetValue((int)val);
                            continue;
                        }
                    }

                    if (val is float || val is float?)
                    {
                        if (val != null)
                        {
                            worksheet.Cells[r, c].SetValue((float)val);
                            continue;
                        }
                    }

                    if (val is double || val is double?)
                    {
                        if (val != null)
                        {
                            worksheet.Cells[r, c].SetValue((double)val);
                            continue;
                        }
                    }

                    // A string starting with "-" that parses as a double in the current culture,
                    // such as "-12.5", is stored as the number -12.5; a positive string such as
                    // "12.5" stays a string.
                    string stringValue = val?.ToString();
                    if (val?.ToString()?.StartsWith("-") ?? false)
                    {
                        if (double.TryParse(val?.ToString(), out double d))
                        {
                            worksheet.Cells[r, c].SetValue(d);
                            continue;
                        }
                    }
                    // Remaining strings starting with "-", "+" or "=", such as "-abc" or "=A1",
                    // are written with a leading apostrophe, giving "'=A1", so the spreadsheet
                    // keeps them as text.
                    if ((val?.ToString()?.StartsWith("-") ?? false) || (val?.ToString()?.StartsWith("+") ?? false) || (val?.ToString()?.StartsWith("=") ?? false))
                    {
                        stringValue = $"'{stringValue}";
                    }

                    worksheet.Cells[r, c].SetValue(stringValue);
                }
            }

            // The data fill covers these rows from column 0, indent cells included, through the
            // last data column.
            IFill fill = new PatternFill(PatternType.Solid, MyDataContextConverted.DataRowColor, Colors.Transparent);
            worksheet.Cells[startRowIndex, 0, startRowIndex + items.Count - 1, startColumnIndex + columns.Count - 1].SetFill(fill);
        }

        /// <summary>
        /// Writes one group header row, then either its subgroups recursively or its items, and
        /// returns the index of the next free row.
        /// </summary>
        private int AddGroupRow(Worksheet worksheet, int rowIndex, int numberOfIndentCells, QueryableCollectionViewGroup group, IList<GridViewBoundColumnBase> columns)
        {
            var groupLevel = this.GetGroupLevel(group);

            // Example with 2 group descriptors and 3 columns: a level 0 group merges columns 0 to
            // 4, a level 1 subgroup merges columns 1 to 4, and its items start at column 2.
            var selection = worksheet.Cells[rowIndex, groupLevel, rowIndex, numberOfIndentCells + columns.Count - 1];
            selection.Merge();

            IFill fill = new PatternFill(PatternType.Solid, MyDataContextConverted.GroupHeaderRowColor, Colors.Transparent);
            selection.SetFill(fill);

            var value = group.Key != null ? group.Key.ToString() : string.Empty;
            selection.SetValue(value);
            selection.SetHorizontalAlignment(RadHorizontalAlignment.Left);

            // Items or subgroups start on the row below the header and one column further right.
            rowIndex++;
            groupLevel++;
            if (group.HasSubgroups)
            {
                foreach (IGroup subGroup in group.Subgroups)
                {
                    rowIndex = this.AddGroupRow(worksheet, rowIndex, numberOfIndentCells, subGroup as QueryableCollectionViewGroup, columns);
                }
            }
            else
            {
                this.AddDataRows(worksheet, rowIndex, groupLevel, group.Items, columns);
                // Advances past exactly the rows AddDataRows wrote, one per item.
                rowIndex += group.Items.Count;
            }

            return rowIndex;
        }

        /// <summary>
        /// Counts ParentGroup links up to the top, so a top-level group is 0 and its direct
        /// subgroup is 1.
        /// </summary>
        private int GetGroupLevel(IGroup group)
        {
            int level = 0;
            var parent = group.ParentGroup;
            while (parent != null)
            {
                level++;
                parent = parent.ParentGroup;
            }
            return level;
        }

        /// <summary>
        /// Unlike the RadGridView path, the header is always written at row 0, data always starts
        /// at row 1, and there are no indent columns or groups.
        /// </summary>
        private Workbook CreateWorkbook(RadVirtualGrid grid)
        {
            var workbook = new Workbook();
            var worksheet = workbook.Worksheets.Add();
            workbook.History.IsEnabled = false;

            // Without a page, the columns and rows are those of the grid's own provider.
            var dataProvider = Page?.DataProvider ?? grid?.DataProvider as CustomDataProvider;
            var colonnesRangement = Page?.ColonnesRangement ?? dataProvider?.ColonnesRangement;

            this.AddHeaderRow(worksheet, colonnesRangement);
            this.AddDataRows(worksheet, dataProvider, colonnesRangement);

            this.SetWidthOfColumns(worksheet, colonnesRangement);

            return workbook;
        }

        /// <summary>
        /// Uses the same filter and order as the header and data writers, so widths match the
        /// columns they wrote; a null list gives no columns.
        /// </summary>
        private void SetWidthOfColumns(Worksheet worksheet, IEnumerable<ColonneRangement> colonneRangements)
        {
            List<ColonneRangement> displayedColumns = colonneRangements?.Where(x => x.Show)?.OrderBy(x=>x.Ordre)?.ToList() ?? new List<ColonneRangement>();

            for (int i = 0; i < displayedColumns.Count; i++)
            {
                worksheet.Columns[i].SetWidth(new ColumnWidth(displayedColumns[i].Width, false));
            }
        }

        /// <summary>
        /// Shown columns are sorted by Ordre so header index i and data column j refer to the same
        /// entry.
        /// </summary>
        private void AddHeaderRow(Worksheet worksheet, IEnumerable<ColonneRangement> colonneRangements)
        {
            List<ColonneRangement> displayedColumns = colonneRangements?.Where(x => x.Show)?.OrderBy(x => x.Ordre)?.ToList() ?? new List<ColonneRangement>();

            for (int i = 0; i < displayedColumns.Count; i++)
            {
                worksheet.Cells[0, i].SetValue(displayedColumns[i].Libelle);
            }

            IFill fill = new PatternFill(PatternType.Solid, MyDataContextConverted.HeaderRowColor, Colors.Transparent);
            worksheet.Cells[0, 0, 0, displayedColumns.Count - 1].SetFill(fill);
        }

        /// <summary>
        /// Rows come from BypassSource by index; with a null provider or source the row count is 0
        /// and only the fill call runs.
        /// </summary>
        private void AddDataRows(Worksheet worksheet, CustomDataProvider dataProvider, IEnumerable<ColonneRangement> colonneRangements)
        {
            List<ColonneRangement> displayedColumns = colonneRangements?.Where(x => x.Show)?.OrderBy(x => x.Ordre)?.ToList() ?? new List<ColonneRangement>();

            for (int i = 0; i < (dataProvider?.BypassSource?.Count ?? 0); i++)
            {
                for (int j = 0; j < displayedColumns.Count; j++)
                {
                    // The provider gets the row index, the column index and the same ordered list,
                    // and returns a tuple whose Item1 is the cell value.
                    var val = dataProvider?.GetValueOfCell(i, j, displayedColumns);
                    string libelle = displayedColumns[j].Libelle.ToString();

                    // Row 0 holds the header, so data row i goes to sheet row i + 1.
                    int r = 1 + i;
                    int c = j;
                    // Same text-only rule as the RadGridView path, matched against the column
                    // label.
                    if (libelle=="SSCC" || libelle == "Mon nom de colonne ICI")
                    {
                        var output = val.Item1?.ToString();
                        worksheet.Cells[r, c].SetValueAsText(output);
                        continue;

                    }
                    if (val.Item1 is DateTime || val.Item1 is DateTime?)
                    {
                        if (val.Item1 != null)
                        {
                            worksheet.Cells[r, c].SetValue((DateTime)val.Item1);
                            continue;
                        }
                    }

                    if (val.Item1 is bool || val.Item1 is bool?)
                    {
                        if (val.Item1 != null)
                        {
                            worksheet.Cells[r, c].SetValue((bool)val.Item1);
                            continue;
                        }
                    }

                    if (val.Item1 is int || val.Item1 is int?)
                    {
                        if (val.Item1 != null)
                        {
                            worksheet.Cells[r, c].SetValue((int)val.Item1);
                            continue;
                        }
                    }

                    if (val.Item1 is float || val.Item1 is float?)
                    {
                        if (val.Item1 != null)
                        {
                            worksheet.Cells[r, c].SetValue((float)val.Item1);
                            continue;
                        }
                    }

                    if (val.Item1 is double || val.Item1 is double?)
                    {
                        if (val.Item1 != null)
                        {
                            worksheet.Cells[r, c].SetValue((double)val.Item1);
                            continue;
                        }
                    }

                    // Follows the same rules as the other AddDataRows: negative numeric strings
                    // become doubles, and other strings starting with "-", "+" or "=" get a
                    // leading apostrophe.
                    string stringValue = val.Item1?.ToString();
                    if (val.Item1?.ToString()?.StartsWith("-") ?? false)
                    {
                        if(double.TryParse(val.Item1?.ToString(),out double d))
                        {
                            worksheet.Cells[r, c].SetValue(d);
                            continue;
                        }

                    }
                    if ((val.Item1?.ToString()?.StartsWith("-") ?? false) || (val.Item1?.ToString()?.StartsWith("+") ?? false) || (val.Item1?.ToString()?.StartsWith("=") ?? false))
                    {
                        stringValue = $"'{stringValue}";
                    }

                    worksheet.Cells[r,c].SetValue(stringValue);
                }
            }

            // The fill spans sheet rows 1 through the row count, across every shown column.
            IFill fill = new PatternFill(PatternType.Solid, MyDataContextConverted.DataRowColor, Colors.Transparent);
            worksheet.Cells[1, 0, 1 + (dataProvider?.BypassSource?.Count ?? 0) - 1, displayedColumns.Count - 1].SetFill(fill);
        }
    }
}
