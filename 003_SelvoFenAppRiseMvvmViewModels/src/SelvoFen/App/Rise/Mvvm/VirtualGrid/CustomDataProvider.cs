/*
 * Adapts a Telerik VirtualGrid data provider to a list of ColonneRangement entries, which decide
 * which item properties become columns, their order, their header text and an optional display
 * format. ItemProperties filters and orders the properties. Cell and header callbacks then look
 * entries up by column index among the shown entries sorted by Ordre. Filter popups get sorted
 * distinct values and default to Contains. Selected row indexes are saved before a sort and
 * re-applied afterwards. The public helpers read items or typed cell values back from selected
 * cells for callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Telerik.Windows.Controls.VirtualGrid;
using Telerik.Windows.Data;

namespace SelvoFen.App.Rise.Mvvm.VirtualGrid
{
    public class CustomDataProvider : DataProvider
    {
        /// <summary>
        /// Row indexes captured just before a sort; reused by OnSortingCompleted and kept between
        /// sorts.
        /// </summary>
        private List<int> selectedIndexes;
        /// <summary>
        /// Column entries from the constructor; may be null, in which case every base property is
        /// kept and header and format lookups find nothing.
        /// </summary>
        private IEnumerable<ColonneRangement> colonnesRangement;

        public CustomDataProvider(IEnumerable source, IEnumerable<ColonneRangement> _colonnesRangement) : base(source)
        {
            this.selectedIndexes = new List<int>();

            this.colonnesRangement = _colonnesRangement;
        }

        /// <summary>
        /// Sorts the distinct values shown in a column's filter list when they are strings, dates,
        /// bools, doubles, longs or ints (nullable or not), with nulls first; other element types
        /// keep the base order.
        /// </summary>
        protected override void DistinctValuesLoading(DistinctValuesLoadingEventArgs e)
        {
            base.DistinctValuesLoading(e);

            var list = e.ItemsSource as IEnumerable<string>;
            if (list != null)
            {
                e.ItemsSource = list.OrderBy(x => x);
                return;
            }

            var listDateTime = e.ItemsSource as IEnumerable<DateTime>;
            if (listDateTime != null)
            {
                e.ItemsSource = listDateTime.OrderBy(x => x);
                return;
            }

            var listDateTimeNullable = e.ItemsSource as IEnumerable<DateTime?>;
            if (listDateTimeNullable != null)
            {
                e.ItemsSource = listDateTimeNullable.OrderBy(x => x);
                return;
            }

            var listBool = e.ItemsSource as IEnumerable<bool>;
            if (listBool != null)
            {
                e.ItemsSource = listBool.OrderBy(x => x);
                return;
            }

            var listBoolNullable = e.ItemsSource as IEnumerable<bool?>;
            if (listBoolNullable != null)
            {
                e.ItemsSource = listBoolNullable.OrderBy(x => x);
                return;
            }

            var listDouble = e.ItemsSource as IEnumerable<double>;
            if (listDouble != null)
            {
                e.ItemsSource = listDouble.OrderBy(x => x);
                return;
            }

            var listDoubleNullable = e.ItemsSource as IEnumerable<double?>;
            if (listDoubleNullable != null)
            {
                e.ItemsSource = listDoubleNullable.OrderBy(x => x);
                return;
            }

            var listLong = e.ItemsSource as IEnumerable<long>;
            if (listLong != null)
            {
                e.ItemsSource = listLong.OrderBy(x => x);
                return;
            }

            var listLongNullable = e.ItemsSource as IEnumerable<long?>;
            if (listLongNullable != null)
            {
                e.ItemsSource = listLongNullable.OrderBy(x => x);
                return;
            }

            var listInt = e.ItemsSource as IEnumerable<int>;
            if (listInt != null)
            {
                e.ItemsSource = listInt.OrderBy(x => x);
                return;
            }

            var listIntNullable = e.ItemsSource as IEnumerable<int?>;
            if (listIntNullable != null)
            {
                e.ItemsSource = listIntNullable.OrderBy(x => x);
                return;
            }
        }

        protected override void OnCellValueNeeded(CellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);

            // Shown entries ordered by Ordre, so the grid's column index selects the entry at that
            // position.
            var colonnesTriees = this.colonnesRangement?.Where(x => x.Show).OrderBy(x => x.Ordre)?.ToList() ?? new List<ColonneRangement>();

            var colonne = colonnesTriees?.ElementAtOrDefault(e.ColumnIndex);

            // Only columns with a non-blank StringFormat are formatted here; others keep the value
            // set by the base call.
            if (string.IsNullOrWhiteSpace(colonne?.StringFormat) == false)
            {
                var propertyName = colonnesTriees?.ElementAt(e.ColumnIndex)?.PropertyName;

                var element = base.Source?.GetItemAt(e.RowIndex);

                var typeElement = element?.GetType()?.GetProperties()?.ToList();
                var propInfo = typeElement?.FirstOrDefault(x => x.Name == propertyName);

                if(element != null)
                {
                    var valeur = propInfo.GetValue(element);
                    // For example, a StringFormat of "{0:N2}" with a value of 3.5 gives "3.50" in
                    // the current culture.
                    e.Value = string.Format(colonne.StringFormat, valeur);
                }
                
            }
        }

        protected override void FilterOperatorsLoading(FilterOperatorsLoadingEventArgs e)
        {
            base.FilterOperatorsLoading(e);

            // Makes Contains the default for both filter conditions, but only when the column
            // offers it.
            if (e.AvailableOperators.Contains(FilterOperator.Contains))
            {
                e.DefaultOperator1 = FilterOperator.Contains;
                e.DefaultOperator2 = FilterOperator.Contains;
            }
        }

        protected override void SortDescriptorPrepared(SortedEventArgs e)
        {
            // The selection is saved before the base call runs the sort.
            var currentSelection = this.ParentGrid.SelectedIndexes.ToList();

            if (currentSelection.Count > 0)
            {
                this.PersistSelection(currentSelection);
            }

            base.SortDescriptorPrepared(e);
        }

        protected override void OnSortingCompleted()
        {
            base.OnSortingCompleted();

            // Re-selects the same row positions, not the same items, since rows may have moved.
            this.UpdateSelection(this.selectedIndexes);
        }

        public override IList<ItemPropertyInfo> ItemProperties
        {
            get
            {

                // A property is kept when the entry list is null or a shown entry names it, then
                // ordered by that entry's Ordre, with unlisted ones last at 999. For example,
                // entries A (Ordre 2), B (Ordre 1) and a hidden C give columns B, A, with C
                // dropped.
                return base.ItemProperties.Where(x => this.colonnesRangement?.Any(y=> y.Show && y.PropertyName == x.Name) != false).OrderBy(x => this.colonnesRangement?.FirstOrDefault(y => y.PropertyName == x.Name)?.Ordre ?? 999).ToList();
            }
        }

        protected override void OnHeaderValueNeeded(HeaderValueEventArgs e)
        {
            // Only column headers are handled; for row headers the base method is not called.
            if (e.HeaderOrientation == VirtualGridOrientation.Horizontal)
            {
                // The "Identifiant" column, if present, is titled "#" instead of a label.
                var index = this.GetPropertyIndex(@"Identifiant");
                if (e.Index == index)
                {
                    e.Value = @"#";
                }
                else
                {
                    var itemProperty = ItemProperties.ElementAtOrDefault(e.Index);

                    var colonne = this.colonnesRangement?.FirstOrDefault(x => x.PropertyName == itemProperty.Name);

                    if (colonne != null)
                    {
                        // The entry's Libelle is the header; properties without an entry fall back
                        // to the base header.
                        e.Value = colonne.Libelle;
                    }
                    else
                    {
                        base.OnHeaderValueNeeded(e);
                    }

                    
                }
            }
        }

        protected override bool IsColumnReadOnly(int columnIndex)
        {
            // Every column is read-only, so cells cannot be edited in the grid.
            return true;
        }

        int GetPropertyIndex(string propertyName)
        {
            var property = ItemProperties.Where(ip => ip.Name == propertyName).FirstOrDefault();
            // Gives -1 when no property has that name.
            return ItemProperties.IndexOf(property);
        }

        void PersistSelection(IEnumerable<int> selectedIndexes)
        {
            // Replaces rather than appends, so only the latest selection is kept.
            this.selectedIndexes.Clear();
            foreach (var item in selectedIndexes)
            {
                this.selectedIndexes.Add(item);
            }
        }

        void UpdateSelection(IEnumerable<int> selectedIndexes)
        {
            foreach (var item in selectedIndexes)
            {
                // Skips indexes already selected, because toggling them would deselect them.
                if (!this.ParentGrid.SelectedIndexes.Contains(item))
                {
                    this.ParentGrid.ToggleIndexSelection(item);
                }
            }
        }

        /// <summary>
        /// Makes the protected Source collection reachable from outside the provider.
        /// </summary>
        public QueryableCollectionView BypassSource => this.Source;
        /// <summary>
        /// The column entries the provider was built with, for callers that hold only its grid.
        /// </summary>
        public IEnumerable<ColonneRangement> ColonnesRangement => this.colonnesRangement;
        /// <summary>
        /// Returns the items behind the given cells, one per distinct row in first-seen order,
        /// skipping rows out of range and items that are not a T.
        /// </summary>
        public IEnumerable<T> GetLines<T>(IEnumerable<VirtualGridCellInfo> cellulles) where T:class 
        {
            var lines = new List<T>();

            var index = cellulles?.Select(x => x.RowIndex)?.Distinct();
            foreach (var item in index)
            {
                if (this.Source.Count > item && item >= 0)
                {
                    var e = this.Source.GetItemAt(item) as T;

                    if (e != null)
                        lines.Add(e);
                }
            }

            return lines;
        }

        public IEnumerable<Tuple<object, Type>> GetValues(IEnumerable<VirtualGridCellInfo> cellulles)
        { 
            var lines = new List<Tuple<object, Type>>();

            foreach (var cell in cellulles)
            {
                // Recomputed for each cell, in the same order as OnCellValueNeeded, so column
                // indexes match the visible columns.
                var colonnesTriees = this.colonnesRangement?.Where(x => x.Show).OrderBy(x => x.Ordre)?.ToList() ?? new List<ColonneRangement>();

                // Cells whose row or column index falls outside the source or the shown entries
                // are left out of the result.
                if (this.Source.Count > cell.RowIndex && cell.RowIndex >= 0 && colonnesTriees?.Count() > cell.ColumnIndex && cell.ColumnIndex >= 0)
                {
                    lines.Add(this.GetValueOfCell(cell.RowIndex, cell.ColumnIndex, colonnesTriees));
                }
            }

            return lines;
        }

        /// <summary>
        /// Reads the cell's property by reflection on the item's runtime type, and pairs it with
        /// the declared type from ItemProperties, which is null when no property has that name.
        /// </summary>
        public Tuple<object, Type> GetValueOfCell(int rowIndex, int columnIndex, IEnumerable<ColonneRangement> colonnes)
        {
            var propertyName = colonnes.ElementAt(columnIndex)?.PropertyName;

            var element = base.Source?.GetItemAt(rowIndex);

            var typeElement = element?.GetType()?.GetProperties()?.ToList();
            var propInfo = typeElement?.FirstOrDefault(x => x.Name == propertyName);

            var valeur = propInfo.GetValue(element);

            var typeProp = this.ItemProperties?.FirstOrDefault(x => x.Name == colonnes.ElementAt(columnIndex)?.PropertyName)?.PropertyType;
            return new Tuple<object, Type>(valeur, typeProp);
        }

    }
}
