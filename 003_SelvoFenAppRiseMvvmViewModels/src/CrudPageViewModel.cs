using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using FontAwesome.WPF;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.VirtualGrid;

using SelvoFen.Constants;
using SelvoFen.Strings.Enums;

using SelvoFen.App.Enums;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Enumerations;
using SelvoFen.App.Rise.Mvvm.VirtualGrid;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// List page shown in a grid (the page's view hands its grid over through radGridViewToExport
    /// or virtualGrid). This class keeps what the shell and the views use without knowing the row
    /// type: the search, the add/edit/duplicate/delete commands under the page's security keys, the
    /// grid columns, the selection, the legend and the report. CrudPageViewModel&lt;T&gt; fills it
    /// for rows of type T.
    /// </summary>
    public class CrudPageViewModel : ObservablePageViewModel
    {
        #region Properties

        /// <summary>
        /// Set once the first load is done, so the shell only refreshes pages already shown.
        /// </summary>
        public bool alreadyLoaded;

        /// <summary>
        /// Flipped to tell the view to redraw the grid.
        /// </summary>
        [Reactive] public bool FireEvent { get; set; }

        public Rapport RapportImpression { get; protected set; }

        public Rapport RapportImpression2 { get; protected set; }

        public Action SavePersistenceAction { get; set; }
        public Action LoadPersistenceAction { get; set; }
        public Action ResetPersistenceAction { get; set; }
        public Action CloseRadialMenuAction { get; set; }

        public RadGridView radGridViewToExport;
        public RadVirtualGrid virtualGrid;

        [Reactive] public List<ColonneRangement> ColonnesRangement { get; set; }

        [Reactive] public CustomDataProvider DataProvider { get; set; }

        [Reactive] public VirtualGridSelectionUnit SelectionUnit { get; set; }

        public IEnumerable<VirtualGridCellInfo> SelectedCells { get; private set; } = new List<VirtualGridCellInfo>();

        public IEnumerable<int> SelectedRowIndexes { get; private set; } = new List<int>();

        [Reactive] public List<LegendeItem> Legendes { get; set; }

        public bool AddCommand_CanExecute => SecurityService.Current.GetSecurity(GetSecurityKey_Add());
        public bool EditCommand_CanExecute => SecurityService.Current.GetSecurity(GetSecurityKey_Edit());
        public bool DuplicateCommand_CanExecute => SecurityService.Current.GetSecurity(GetSecurityKey_Add());
        public bool DeleteCommand_CanExecute => SecurityService.Current.GetSecurity(GetSecurityKey_Delete());

        private CancellationTokenSource searchCancellation;

        #endregion

        public CrudPageViewModel(ResourceKeys? resourceKeyTitle = null, Rapport rapportImpression = null) : base(resourceKeyTitle)
        {
            RapportImpression = rapportImpression;
            SelectionUnit = VirtualGridSelectionUnit.Row;
            Legendes = new List<LegendeItem>();
        }

        #region Loading and search

        /// <summary>
        /// First load of the page: the header zone (filters of the page), the legend, then the
        /// rows.
        /// </summary>
        protected override async Task Initialize()
        {
            await base.Initialize();

            await LoadHeaderZoneAsync();

            SetLegende();

            await LoadDataAsync(true, true);

            alreadyLoaded = true;
        }

        /// <summary>
        /// useWaitingCursor asks for a fresh read of the rows (the page shows its loading state
        /// meanwhile); false only filters the rows already read again.
        /// </summary>
        public virtual async Task SearchCommandAsync(bool useWaitingCursor = true)
        {
            await LoadDataAsync(false, useWaitingCursor);
        }

        /// <summary>
        /// A new search cancels the one still running.
        /// </summary>
        private async Task LoadDataAsync(bool calledByLoadedAsync, bool withReload)
        {
            searchCancellation?.Cancel();
            searchCancellation = new CancellationTokenSource();

            await LoadDataImplement(searchCancellation.Token, null, calledByLoadedAsync, withReload);
        }

        protected virtual async Task LoadDataImplement(CancellationToken cts, List<Tuple<Operator, string>> searchPatterns = null, bool calledByLoadedAsync = false, bool withReload = true)
        {
            await Task.Delay(0);
        }

        protected virtual async Task LoadHeaderZoneAsync()
        {
            await Task.Delay(0);
        }

        public virtual async Task ReloadActifAsync()
        {
            await SearchCommandAsync(true);
        }

        /// <summary>
        /// Null means the page cannot read one row alone: the whole list is read again after a
        /// save.
        /// </summary>
        public virtual Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return null;
        }

        public virtual async Task RefreshList_InsertNewItem(long? id)
        {
            await SearchCommandAsync(true);
        }

        public virtual async Task RefreshList_UpdateItem(long? id)
        {
            await SearchCommandAsync(true);
        }

        #endregion

        #region Columns and selection

        public virtual string GetModuleNameForVirtualGrid()
        {
            return GetType().Name;
        }

        /// <summary>
        /// The column settings of the page as they stand, kept by the shell when the user leaves
        /// the page.
        /// </summary>
        public object GetColumnFiltersConverted()
        {
            return ColonnesRangement?.Select(x => new ColonneRangement
            {
                Libelle = x.Libelle,
                PropertyName = x.PropertyName,
                Show = x.Show,
                IsChangeable = x.IsChangeable,
                Ordre = x.Ordre,
                Alignment = x.Alignment,
                StringFormat = x.StringFormat,
                Width = x.Width
            }).ToList();
        }

        /// <summary>
        /// Numbers the columns again in the order the user left them, then redraws the grid.
        /// </summary>
        public void ReorderColumns()
        {
            ColonnesRangement = ColonneRangement.ReorderList(ColonnesRangement);

            RefreshColumns();
        }

        /// <summary>
        /// Called when a column setting changes (shown, order): the grid is built again over the
        /// same rows.
        /// </summary>
        protected virtual void RefreshColumns()
        {
            FireEvent = !FireEvent;
        }

        public void SelectionLigneChanged(IEnumerable<VirtualGridCellInfo> selectedCells, IEnumerable<int> selectedIndexes)
        {
            SetSelection(selectedCells, selectedIndexes);
        }

        public void SelectionCellulesChanged(IEnumerable<VirtualGridCellInfo> selectedCells, IEnumerable<int> selectedIndexes)
        {
            SetSelection(selectedCells, selectedIndexes);
        }

        private void SetSelection(IEnumerable<VirtualGridCellInfo> selectedCells, IEnumerable<int> selectedIndexes)
        {
            SelectedCells = selectedCells?.ToList() ?? new List<VirtualGridCellInfo>();
            SelectedRowIndexes = selectedIndexes?.ToList() ?? new List<int>();

            OnSelectionChanged();
        }

        /// <summary>
        /// The typed page turns the selected cells into its selected rows here.
        /// </summary>
        protected virtual void OnSelectionChanged()
        {
        }

        public virtual void ResetSelectedItems()
        {
            SelectedCells = new List<VirtualGridCellInfo>();
            SelectedRowIndexes = new List<int>();
        }

        #endregion

        #region Legend and right-click actions

        public virtual void SetLegende()
        {
        }

        public void AddLegende(string libelle, Brush brush)
        {
            Legendes.Add(new LegendeItem(libelle, brush));
        }

        /// <summary>
        /// Entries the page adds to its right-click menu: text, icon, action and whether the user
        /// may run it.
        /// </summary>
        protected virtual List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();
        }

        protected static Tuple<string, FontAwesomeIcon, Action<object>, bool?> GenerateActionSupplementaire(string libelle, FontAwesomeIcon icon, Action<object> action, bool? canExecute = null)
        {
            return new Tuple<string, FontAwesomeIcon, Action<object>, bool?>(libelle, icon, action, canExecute);
        }

        #endregion

        #region Security, report and documents

        public virtual SecurityKeys? GetSecurityKey_Add()
        {
            return null;
        }

        public virtual SecurityKeys? GetSecurityKey_Edit()
        {
            return null;
        }

        public virtual SecurityKeys? GetSecurityKey_Delete()
        {
            return null;
        }

        public virtual async Task<Dictionary<string, object>> GetMoreParametersRapportImpression()
        {
            return await Task.FromResult<Dictionary<string, object>>(null);
        }

        public virtual async Task<Dictionary<string, object>> GetMoreParametersRapportImpression2()
        {
            return await Task.FromResult<Dictionary<string, object>>(null);
        }

        /// <summary>
        /// Name and folder under which the selected row's documents are filed; null when the page
        /// files none.
        /// </summary>
        public virtual string FuncForGED_DocumentName()
        {
            return null;
        }

        public virtual string FuncForGED_DocumentFolder()
        {
            return null;
        }

        #endregion

        #region Commands

        public ReactiveCommand<Unit, Unit> AddCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> EditCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> DuplicateCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> DeleteCommand { get; private set; }
        public ReactiveCommand<object, Unit> ExporterCommand { get; private set; }

        /// <summary>
        /// Each action runs only when the user holds the page's right for it.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();

            AddCommand = Command.CreateFromTask(async () => { if (AddCommand_CanExecute) await BaseAddAsync(); }, this);
            EditCommand = Command.CreateFromTask(async () => { if (EditCommand_CanExecute) await BaseEditAsync(); }, this);
            DuplicateCommand = Command.CreateFromTask(async () => { if (DuplicateCommand_CanExecute) await BaseDuplicateAsync(); }, this);
            DeleteCommand = Command.CreateFromTask(async () => { if (DeleteCommand_CanExecute) await BaseDeleteAsync(); }, this);
            ExporterCommand = Command.Create<object>(ExporterCommandAsync, this);
        }

        private void ExporterCommandAsync(object sender)
        {
            Window_Displayer_Service.Current.GetWithoutReturn(Window_Displayer_Service_Keys.Export_Data_In_Excel_Sheet, this);
        }

        protected virtual async Task BaseAddAsync()
        {
            await Task.Delay(0);
        }

        protected virtual async Task BaseEditAsync()
        {
            await Task.Delay(0);
        }

        protected virtual async Task BaseDuplicateAsync()
        {
            await Task.Delay(0);
        }

        protected virtual async Task BaseDeleteAsync()
        {
            await Task.Delay(0);
        }

        #endregion
    }
}
