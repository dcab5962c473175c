// Stand-in for Telerik UI for WPF: the visual parts of RadGridView (row, cell, header cell) and
// the column filter description.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>The container of one item of a RadGridView.</summary>
    public class GridViewRow : ListBoxItem
    {
    }

    /// <summary>The header cell of a column.</summary>
    public class GridViewHeaderCell : ContentControl
    {
        public GridViewColumn Column { get; internal set; }
    }

    /// <summary>
    /// One column of one row: shows the column's value for the item and, in edit mode, a text box
    /// bound two ways to it.
    /// </summary>
    public class GridViewCell : ContentControl
    {
        private readonly RadGridView grid;

        internal GridViewCell(RadGridView grid, GridViewColumn column, object item)
        {
            this.grid = grid;
            Column = column;
            DataContext = item;
            Focusable = true;
            Content = column.CreateCellContent(item);
        }

        internal GridViewColumn Column { get; private set; }

        public bool IsInEditMode { get; private set; }

        /// <summary>Switches to the editor; false when the column cannot be edited.</summary>
        public bool BeginEdit()
        {
            if (IsInEditMode)
                return true;
            var editor = Column.CreateEditor(DataContext);
            if (editor == null)
                return false;
            IsInEditMode = true;
            Content = editor;
            editor.LostKeyboardFocus += (s, e) => EndEdit();
            editor.Focus();
            return true;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            grid.CurrentCell = this;
        }

        private void EndEdit()
        {
            if (!IsInEditMode)
                return;
            IsInEditMode = false;
            Content = Column.CreateCellContent(DataContext);
            grid.OnCellEditEnded(this);
        }
    }

    /// <summary>The filter set on one column.</summary>
    public interface IColumnFilterDescriptor
    {
        GridViewColumn Column { get; }

        bool IsActive { get; }
    }
}
