// Stand-in for Telerik Document Processing (shipped with Telerik UI for WPF): a workbook of
// worksheets whose cells hold values, fills, alignment and merges, and column widths.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Media;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class Workbook
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection();
            History = new WorkbookHistory();
        }

        public WorksheetCollection Worksheets { get; private set; }

        public WorkbookHistory History { get; private set; }
    }

    /// <summary>The undo history of a workbook.</summary>
    public class WorkbookHistory
    {
        /// <summary>
        /// Setting this does nothing in this stub, because no change is recorded for undo; in
        /// Telerik, turning it off stops the workbook from recording changes.
        /// </summary>
        public bool IsEnabled { get; set; } = true;
    }

    public class WorksheetCollection : List<Worksheet>
    {
        /// <summary>Adds a worksheet named "Sheet" plus its number and returns it.</summary>
        public new Worksheet Add()
        {
            var worksheet = new Worksheet("Sheet" + (Count + 1));
            base.Add(worksheet);
            return worksheet;
        }
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Cells(this);
            Columns = new Columns(this);
        }

        /// <summary>
        /// Internal and read-only here, while Telerik's Worksheet.Name is public and can be changed
        /// to rename the sheet.
        /// </summary>
        internal string Name { get; private set; }

        public Cells Cells { get; private set; }

        public Columns Columns { get; private set; }

        /// <summary>Every cell that holds something, by row then column.</summary>
        internal SortedDictionary<(int Row, int Column), CellContent> Content { get; } = new SortedDictionary<(int Row, int Column), CellContent>();

        internal Dictionary<int, ColumnWidth> Widths { get; } = new Dictionary<int, ColumnWidth>();

        internal List<CellRange> MergedRanges { get; } = new List<CellRange>();

        internal CellContent GetOrAdd(int row, int column)
        {
            if (!Content.TryGetValue((row, column), out var content))
            {
                content = new CellContent();
                Content[(row, column)] = content;
            }
            return content;
        }
    }

    /// <summary>What one cell holds.</summary>
    internal class CellContent
    {
        public object Value { get; set; }

        public bool IsText { get; set; }

        public IFill Fill { get; set; }

        public RadHorizontalAlignment? HorizontalAlignment { get; set; }
    }

    internal struct CellRange
    {
        public int FromRow;
        public int FromColumn;
        public int ToRow;
        public int ToColumn;
    }

    public class Cells
    {
        private readonly Worksheet worksheet;

        internal Cells(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public CellSelection this[int rowIndex, int columnIndex]
        {
            get { return this[rowIndex, columnIndex, rowIndex, columnIndex]; }
        }

        public CellSelection this[int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex]
        {
            get
            {
                return new CellSelection(worksheet, new CellRange { FromRow = fromRowIndex, FromColumn = fromColumnIndex, ToRow = toRowIndex, ToColumn = toColumnIndex });
            }
        }
    }

    /// <summary>A block of cells; each setter applies to every cell of it.</summary>
    public class CellSelection
    {
        private readonly Worksheet worksheet;
        private readonly CellRange range;

        internal CellSelection(Worksheet worksheet, CellRange range)
        {
            this.worksheet = worksheet;
            this.range = range;
        }

        public void SetValue(string value)
        {
            // The string is stored exactly as given and never parsed, unlike Telerik, where
            // SetValue(string) reads numbers, dates and formulas from the text.
            ForEach(c => { c.Value = value; c.IsText = false; });
        }

        public void SetValue(double value)
        {
            ForEach(c => { c.Value = value; c.IsText = false; });
        }

        public void SetValue(bool value)
        {
            ForEach(c => { c.Value = value; c.IsText = false; });
        }

        public void SetValue(DateTime value)
        {
            ForEach(c => { c.Value = value; c.IsText = false; });
        }

        /// <summary>Stores the text as text, never read as a number, date or formula.</summary>
        public void SetValueAsText(string value)
        {
            ForEach(c => { c.Value = value; c.IsText = true; });
        }

        public void SetFill(IFill fill)
        {
            ForEach(c => c.Fill = fill);
        }

        public void SetHorizontalAlignment(RadHorizontalAlignment alignment)
        {
            ForEach(c => c.HorizontalAlignment = alignment);
        }

        /// <summary>Makes the block one cell; its top-left cell holds the value.</summary>
        public void Merge()
        {
            worksheet.MergedRanges.Add(range);
        }

        private void ForEach(Action<CellContent> action)
        {
            for (var row = range.FromRow; row <= range.ToRow; row++)
                for (var column = range.FromColumn; column <= range.ToColumn; column++)
                    action(worksheet.GetOrAdd(row, column));
        }
    }

    public class Columns
    {
        private readonly Worksheet worksheet;

        internal Columns(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public ColumnSelection this[int columnIndex]
        {
            get { return new ColumnSelection(worksheet, columnIndex); }
        }
    }

    public class ColumnSelection
    {
        private readonly Worksheet worksheet;
        private readonly int columnIndex;

        internal ColumnSelection(Worksheet worksheet, int columnIndex)
        {
            this.worksheet = worksheet;
            this.columnIndex = columnIndex;
        }

        public void SetWidth(ColumnWidth width)
        {
            worksheet.Widths[columnIndex] = width;
        }
    }

    /// <summary>A column width in pixels; isCustom marks a width set by hand.</summary>
    public class ColumnWidth
    {
        public ColumnWidth(double value, bool isCustom)
        {
            Value = value;
            IsCustom = isCustom;
        }

        internal double Value { get; private set; }

        internal bool IsCustom { get; private set; }
    }

    public interface IFill
    {
    }

    public enum PatternType
    {
        /// <summary>
        /// Only Solid exists in this stub; Telerik's PatternType also lists other fill patterns.
        /// </summary>
        Solid,
    }

    /// <summary>A cell background: a pattern drawn in one colour over another.</summary>
    public class PatternFill : IFill
    {
        public PatternFill(PatternType patternType, Color patternColor, Color backgroundColor)
        {
            PatternType = patternType;
            PatternColor = patternColor;
            BackgroundColor = backgroundColor;
        }

        internal PatternType PatternType { get; private set; }

        internal Color PatternColor { get; private set; }

        internal Color BackgroundColor { get; private set; }
    }

    public enum RadHorizontalAlignment
    {
        /// <summary>
        /// Only Left is defined in this stub; Telerik's enum also has values such as Center and
        /// Right.
        /// </summary>
        Left,
    }
}
