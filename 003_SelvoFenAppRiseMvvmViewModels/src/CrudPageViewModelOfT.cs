/*
 * Lists rows of type T in the virtual grid and runs their add, edit, duplicate and delete screens.
 * LoadDataImplement reads AllItems through GetAllItemsAsync when needed, filters it into Items,
 * works out the columns once from a fresh T, and wraps both in a CustomDataProvider; the selection
 * is mapped back to rows through that provider. After a save, the RefreshList methods try to read
 * only the changed rows and replace them in AllItems, falling back to a full read. Deletion and
 * editing first ask the page for linked rows, whose counts are turned into the message shown. The
 * radial and right-click menus call the same commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using FontAwesome.WPF;

using SelvoFen.Strings.Enums;

using SelvoFen.App.Enums;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Enumerations;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.VirtualGrid;

using static SelvoFen.Strings.Helpers.Translation;

using static SelvoFen.Helpers.ManipulationProperties;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// List page over rows of type T (a list view such as Vue_Article_List) shown in the virtual
    /// grid. AllItems holds every row read and Items the rows left by the search. The page supplies
    /// the reading, the add/edit/duplicate/delete screens and the link checks by overriding the
    /// virtual methods at the bottom, as OldCrudPageViewModel&lt;T&gt; does over item view models.
    /// </summary>
    public class CrudPageViewModel<T> : CrudPageViewModel where T : class, new()
    {
        #region Messages

        /// <summary>
        /// The first call starts the message with the translated heading; each call then adds a new
        /// line with the count and module. Example: "" with module "Commandes" and 3 gives heading,
        /// new line, "3 Commandes associé(s)"; a second call adds another line below.
        /// </summary>
        protected string ConcatenateErrorMessageSuppression(string errorMsg, string module, int qte)
        {
            if (errorMsg == string.Empty)
                errorMsg += GetTranslation(ResourceKeys.CetteLigneNePeutPasEtreSupprimeeCar);

            errorMsg += Environment.NewLine;

            errorMsg += qte + " " + module + " associé(s)";

            return errorMsg;
        }

        /// <summary>
        /// Same build-up as the deletion message, but with the heading for a blocked edit.
        /// </summary>
        protected string ConcatenateErrorMessageModification(string errorMsg, string module, int qte)
        {
            if (errorMsg == string.Empty)
                errorMsg += GetTranslation(ResourceKeys.CetteLigneNePeutPasEtreModifieeCar);

            errorMsg += Environment.NewLine;

            // A count of -1 marks a free-text reason, appended as is.
            errorMsg += qte != -1 ? qte + " " + module + " associé(s)" : module;

            return errorMsg;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stays null until the first read, which is what makes LoadDataImplement read the rows;
        /// the refresh methods add and replace rows here in place.
        /// </summary>
        [Reactive] public List<T> AllItems { get; set; }

        /// <summary>
        /// Replaced on each search by the filtered AllItems; the DataProvider is built over this
        /// list.
        /// </summary>
        [Reactive] public List<T> Items { get; set; }

        /// <summary>
        /// The first selected row in grid order; edit, duplicate, delete and the report act on it.
        /// </summary>
        [Reactive] public T SelectedItem { get; set; }

        /// <summary>
        /// A new collection is set on each selection change, and the existing one is cleared on
        /// reset.
        /// </summary>
        [Reactive] public ObservableCollection<T> SelectedItems { get; set; }

        [Reactive] public List<SelvoFenRadialMenuItem> MenuItems { get; set; }

        [Reactive] public BindingList<MenuItem> ContextMenuItems { get; set; }

        #endregion

        /// <summary>
        /// Items and SelectedItems start empty and non-null, while AllItems stays null so the first
        /// load reads the rows.
        /// </summary>
        public CrudPageViewModel(ResourceKeys? resourceKeyTitle = null, Rapport rapportImpression = null) : base(resourceKeyTitle, rapportImpression)
        {
            Items = new List<T>();
            SelectedItems = new ObservableCollection<T>();
        }

        #region Loading

        /// <summary>
        /// Null disables the in-place replacement of an updated row: the list is read again.
        /// </summary>
        public virtual Func<T, long> FuncToGetIdentifier()
        {
            // With null, RefreshList_UpdateItem cannot find the old row and reads the whole list
            // again.
            return null;
        }

        /// <summary>
        /// Name under which the documents of a row are filed; null when the page files none.
        /// </summary>
        public virtual string FuncForGED_DocumentName(T item)
        {
            return null;
        }

        public override async Task SearchCommandAsync(bool useWaitingCursor = true)
        {
            // The base search cancels any search still running before starting this one.
            await base.SearchCommandAsync(useWaitingCursor);

            // The rows were rebuilt, so no row stays selected.
            ResetSelectedItems();
        }

        /// <summary>
        /// Rows are read again on the first load or when a reload is asked for; otherwise the
        /// rows already read are filtered again. The columns are worked out once, from the row
        /// type.
        /// </summary>
        protected override async Task LoadDataImplement(CancellationToken cts, List<Tuple<Operator, string>> searchPatterns = null, bool calledByLoadedAsync = false, bool withReload = true)
        {
            // The selection refers to rows of the previous list, so it is dropped before the lists
            // change.
            ResetSelectedItems();

            // withReload false with rows already read skips the store and only filters again.
            if (AllItems == null || withReload)
            {
                IsLoading = true;
                try
                {
                    var tmpAllItems = await GetAllItemsAsync(cts);

                    // A newer search has replaced this token; leaving AllItems untouched lets that
                    // search's rows win, while finally still clears IsLoading.
                    if (cts.IsCancellationRequested)
                        return;

                    // A null result leaves AllItems null, and Items then falls back to an empty
                    // list below.
                    AllItems = tmpAllItems?.AsList();
                }
                finally
                {
                    IsLoading = false;
                }
            }

            // searchPatterns arrives null from the base LoadDataAsync.
            Items = AllItems?.ApplyPatternsForClass(searchPatterns) ?? new List<T>();

            // Worked out once from a blank T, hence the new() constraint; RefreshColumns is handed
            // over so a column change redraws the grid.
            if (ColonnesRangement == null)
                ColonnesRangement = ColonneRangement.GetColonnesRangement(new T(), RefreshColumns, null, null, null);

            // A new provider on each load lets the grid pick up the new Items.
            DataProvider = new CustomDataProvider(Items, ColonnesRangement);
        }

        protected override void RefreshColumns()
        {
            // The provider is rebuilt with the new column settings before FireEvent flips, so the
            // redraw uses them.
            DataProvider = new CustomDataProvider(Items, ColonnesRangement);

            base.RefreshColumns();
        }

        /// <summary>
        /// Reads only the new row and appends it; anything missing or failing reads the whole list
        /// again.
        /// </summary>
        public override async Task RefreshList_InsertNewItem(long? id)
        {
            // Without a store reader, an id or rows already read, the method goes straight to the
            // full read at the end.
            var storeFuncToGetViewItem = AccesToGetViewItemFuncOfDatastore();

            if (storeFuncToGetViewItem != null && id != null && AllItems != null)
            {
                try
                {
                    // A result that is not a T becomes null through "as" and leads to the full
                    // read.
                    var tmpItem = await storeFuncToGetViewItem((long)id) as T;

                    if (tmpItem != null)
                    {
                        // The new row goes at the end of AllItems; the filtering below decides
                        // whether it shows.
                        AllItems.Add(tmpItem);

                        // false filters the rows in memory without reading the store again.
                        await SearchCommandAsync(false);

                        return;
                    }
                }
                catch (Exception)
                {
                    // on passe
                }
            }

            // Reached when any step above was missing, returned null or threw.
            await SearchCommandAsync(true);
        }

        /// <summary>
        /// Replaces the changed row at its place in AllItems; anything missing or failing reads the
        /// whole list again.
        /// </summary>
        public override async Task RefreshList_UpdateItem(long? id)
        {
            // Both the store reader and the identifier function are needed to find and replace the
            // old row.
            var funcToGetId = FuncToGetIdentifier();
            var storeFuncToGetViewItem = AccesToGetViewItemFuncOfDatastore();

            if (storeFuncToGetViewItem != null && id != null && funcToGetId != null)
            {
                try
                {
                    var newItem = await storeFuncToGetViewItem((long)id) as T;

                    // id is a long? and the lookup compares it with each row's long identifier; a
                    // null AllItems gives no match and so a full read.
                    var tmpItem = AllItems?.FirstOrDefault(x => funcToGetId(x) == id);

                    if (newItem != null && tmpItem != null)
                    {
                        // The new row takes the old row's index, so the list order is kept.
                        AllItems[AllItems.IndexOf(tmpItem)] = newItem;

                        await SearchCommandAsync(false);

                        return;
                    }
                }
                catch (Exception)
                {
                    // on passe
                }
            }

            await SearchCommandAsync(true);
        }

        /// <summary>
        /// Each row of ids is read again and replaced in place, as for one id; the rows are then
        /// filtered again once. Without the means to read a row (or when one cannot be found),
        /// the whole list is read again.
        /// </summary>
        public async Task RefreshList_UpdateItem(IEnumerable<long> ids)
        {
            // Same replacement as for one id, repeated for each id.
            var funcToGetId = FuncToGetIdentifier();
            var storeFuncToGetViewItem = AccesToGetViewItemFuncOfDatastore();

            // A null ids goes to the full read; an empty one loops over nothing and only filters
            // again.
            if (storeFuncToGetViewItem != null && funcToGetId != null && ids != null)
            {
                try
                {
                    bool allReplaced = true;

                    // The ids are copied to a list first, then each row is read one after the
                    // other.
                    foreach (long id in ids.ToList())
                    {
                        var newItem = await storeFuncToGetViewItem(id) as T;
                        var tmpItem = AllItems?.FirstOrDefault(x => funcToGetId(x) == id);

                        // Example: ids 4 and 7 where 7 is not in AllItems: row 4 is replaced,
                        // allReplaced turns false, and the whole list is read again anyway.
                        if (newItem != null && tmpItem != null)
                            AllItems[AllItems.IndexOf(tmpItem)] = newItem;
                        else
                            allReplaced = false;
                    }

                    if (allReplaced)
                    {
                        await SearchCommandAsync(false);
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }

            await SearchCommandAsync(true);
        }

        #endregion

        #region Selection

        /// <summary>
        /// The selected rows are the rows of the selected cells, in the order of the grid.
        /// </summary>
        protected override void OnSelectionChanged()
        {
            // With no DataProvider yet, or no selected cells, the selection is empty.
            var lines = DataProvider?.GetLines<T>(SelectedCells)?.ToList() ?? new List<T>();

            // A new collection is set rather than the old one changed, so bindings see the change
            // through the property.
            SelectedItems = new ObservableCollection<T>(lines);
            SelectedItem = lines.FirstOrDefault();
        }

        public override void ResetSelectedItems()
        {
            base.ResetSelectedItems();

            SelectedItem = null;
            // The null check covers a collection set to null from outside.
            SelectedItems?.Clear();
        }

        #endregion

        #region Add, edit, duplicate, delete

        /// <summary>
        /// The link check runs once the edit screen exists: a blocked row still opens, read-only,
        /// with the reasons shown in a flyout.
        /// </summary>
        protected override async Task BaseEditAsync()
        {
            // IsLoading is raised, then a short awaited delay hands control back before the edit
            // screen is built.
            IsLoading = true;

            await Task.Delay(10);

            try
            {
                if (SelectedItem != null)
                {
                    // A null from EditAsync means the page opens nothing for this row.
                    var vm = await EditAsync(SelectedItem);

                    if (vm != null)
                    {
                        // The check runs after the screen is created, so a blocked row still
                        // opens.
                        var (result, msg) = await BasePossibiliteModificationAsync(SelectedItem);

                        if (!result)
                        {
                            // The screen opens read-only and the flyout lists the reasons built by
                            // BasePossibiliteModificationAsync.
                            vm.Value.NeedToBeReadOnly = true;

                            FlyoutService.Current.ShowFlyout(GetTranslation(ResourceKeys.Impossible), msg);
                        }

                        // Navigation waits until the screen has finished loading.
                        await vm.Value.WaitUntilEndOfLoadingAsync(false);

                        await vm.AutoNavigateAsync();
                    }
                }
            }
            catch (Exception)
            {
                // On passe
            }
            finally
            {
                // Reached whatever the outcome, since exceptions above are caught and ignored.
                IsLoading = false;
            }
        }

        /// <summary>
        /// Follows the edit path without the link check: a selected row, a screen from
        /// DuplicateAsync, a wait for its loading, then navigation.
        /// </summary>
        protected override async Task BaseDuplicateAsync()
        {
            IsLoading = true;

            await Task.Delay(10);

            try
            {
                if (SelectedItem != null)
                {
                    var vm = await DuplicateAsync(SelectedItem);

                    if (vm != null)
                    {
                        await vm.Value.WaitUntilEndOfLoadingAsync(true);

                        await vm.AutoNavigateAsync();
                    }
                }
            }
            catch (Exception)
            {
                // On passe
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Needs no selected row; a null from AddAsync opens nothing.
        /// </summary>
        protected override async Task BaseAddAsync()
        {
            try
            {
                IsLoading = true;

                var vm = await AddAsync();

                if (vm != null)
                {
                    await vm.Value.WaitUntilEndOfLoadingAsync(false);

                    await vm.AutoNavigateAsync();
                }
            }
            catch (Exception)
            {
                // On passe
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Deletes the selected row once the link check passes and the user confirms; a deleted
        /// row leaves the lists without a new read.
        /// </summary>
        protected override async Task BaseDeleteAsync()
        {
            // Captured once so a selection change during the awaits below does not change which
            // row is deleted.
            var item = SelectedItem;

            if (item != null)
            {
                IsLoading = true;

                // The link check comes before the confirmation, so a blocked row never asks the
                // user.
                var (result, msg) = await BasePossibiliteSuppressionAsync(item);

                if (result)
                {
                    // Going on only when the user answers yes.
                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes-vous sûr de vouloir supprimer l'élément sélectionné ?", true))
                    {
                        var resultTask = await DeleteAsync(item);

                        // true removes the row locally, false shows the stored error, and null
                        // does nothing.
                        if (resultTask == true)
                        {
                            // The row leaves both lists by reference, then the in-memory filter
                            // runs without reading the store.
                            AllItems?.Remove(item);
                            Items?.Remove(item);

                            await SearchCommandAsync(false);
                        }
                        else if (resultTask == false)
                        {
                            // Item1 of the stored error is shown as the code and Item2 as its
                            // text.
                            var errorMessage = ByPassErrorSaveService.Current.GetLastErrorMessage();

                            FlyoutService.Current.ShowFlyout(GetTranslation(ResourceKeys.ImpossibleToDeleteLine), "Code : " + errorMessage.Item1 + Environment.NewLine + Environment.NewLine + errorMessage.Item2);
                        }
                    }
                }
                else
                {
                    FlyoutService.Current.ShowFlyout(GetTranslation(ResourceKeys.SuppressionImpossible), msg);
                }

                // Reset only on this path; with no selected row IsLoading was never raised.
                IsLoading = false;
            }
        }

        /// <summary>
        /// Only the dictionary passed in is read afterwards, so overrides must fill it. Counts of
        /// zero or less are ignored. Example: {"Commandes": 2, "Factures": 0} gives false with the
        /// heading and "2 Commandes associé(s)"; an empty dictionary gives true and an empty
        /// message.
        /// </summary>
        protected async Task<Tuple<bool, string>> BasePossibiliteSuppressionAsync(T item)
        {
            var listAssociations = new Dictionary<string, int>();
            await PossibiliteSuppressionAsync(listAssociations, item);

            var errorMsg = string.Empty;
            listAssociations.Where(x => x.Value > 0).ToList().ForEach(x => errorMsg = ConcatenateErrorMessageSuppression(errorMsg, x.Key, x.Value));

            return new Tuple<bool, string>(!listAssociations.Any(x => x.Value > 0), errorMsg);
        }

        /// <summary>
        /// Any positive count or any free-text reason blocks the edit; the reasons are appended as
        /// is after the counted lines.
        /// </summary>
        protected async Task<Tuple<bool, string>> BasePossibiliteModificationAsync(T item)
        {
            var listAssociations = new Dictionary<string, int>();
            var listOtherReasons = new List<string>();
            await PossibiliteModificationAsync(listAssociations, listOtherReasons, item);

            var errorMsg = string.Empty;
            listAssociations.Where(x => x.Value > 0).ToList().ForEach(x => errorMsg = ConcatenateErrorMessageModification(errorMsg, x.Key, x.Value));
            listOtherReasons.ForEach(x => errorMsg = ConcatenateErrorMessageModification(errorMsg, x, -1));

            return new Tuple<bool, string>(!listAssociations.Any(x => x.Value > 0) && !listOtherReasons.Any(), errorMsg);
        }

        #endregion

        #region Menu radial & Context menu

        protected override void InitializeRadialMenu()
        {
            // The canExecute values are read once, when the menu is built; each command still
            // checks the right again when it runs.
            MenuItems = new List<SelvoFenRadialMenuItem>
            {
                new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Ajouter), icon: FontAwesomeIcon.Plus, execute: x => AddCommand.Execute().Subscribe(), canExecute: AddCommand_CanExecute),
                new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Modifier), icon: FontAwesomeIcon.PencilSquareOutline, execute: x => EditCommand.Execute().Subscribe(), canExecute: EditCommand_CanExecute),
                new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Supprimer), icon: FontAwesomeIcon.Times, execute: x => DeleteCommand.Execute().Subscribe(), canExecute: DeleteCommand_CanExecute),
                new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Dupliquer), icon: FontAwesomeIcon.Copy, execute: x => DuplicateCommand.Execute().Subscribe(), canExecute: DuplicateCommand_CanExecute)
            };

            // The report entry appears only when the page has a report.
            if (RapportImpression != null)
                MenuItems.Add(new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.VisualiserRapport), icon: FontAwesomeIcon.Print, execute: x => RapportCommand.Execute().Subscribe(), canExecute: true));

            // The "Plus" entry runs nothing itself; it only opens the page's extra entries.
            MenuItems.Add(new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Plus), icon: FontAwesomeIcon.Times, execute: null, canExecute: true) { ItemsSource = InitializeMoreRadialMenu() });

            // Column layout: load, save or reset the saved grid column settings.
            MenuItems.Add(new SelvoFenRadialMenuItem(item: "Colonnes", icon: FontAwesomeIcon.Columns, execute: null, canExecute: true)
            {
                ItemsSource = new ObservableCollection<SelvoFenRadialMenuItem>
                {
                    new SelvoFenRadialMenuItem(item: "Charger", icon: FontAwesomeIcon.ArrowDown, execute: x => LoadPersistenceCommand.Execute().Subscribe(), canExecute: true),
                    new SelvoFenRadialMenuItem(item: "Sauvegarder", icon: FontAwesomeIcon.Magic, execute: x => SavePersistenceCommand.Execute().Subscribe(), canExecute: true),
                    new SelvoFenRadialMenuItem(item: "Réinitialiser", icon: FontAwesomeIcon.Times, execute: x => ResetPersistenceCommand.Execute().Subscribe(), canExecute: true)
                }
            });
        }

        /// <summary>
        /// The right-click menu holds the same actions, then the page's own ones and the column
        /// layout.
        /// </summary>
        protected override void InitializeContextMenu()
        {
            // Items take the commands themselves, so their enabled state follows the commands.
            ContextMenuItems = new BindingList<MenuItem>
            {
                NewMenuItem(GetTranslation(ResourceKeys.Ajouter), FontAwesomeIcon.Plus, AddCommand),
                NewMenuItem(GetTranslation(ResourceKeys.Modifier), FontAwesomeIcon.PencilSquareOutline, EditCommand),
                NewMenuItem(GetTranslation(ResourceKeys.Supprimer), FontAwesomeIcon.Times, DeleteCommand),
                NewMenuItem(GetTranslation(ResourceKeys.Dupliquer), FontAwesomeIcon.Copy, DuplicateCommand)
            };

            if (RapportImpression != null)
                ContextMenuItems.Add(NewMenuItem(GetTranslation(ResourceKeys.VisualiserRapport), FontAwesomeIcon.Print, RapportCommand));

            // The export entry is only in the right-click menu, not in the radial one.
            ContextMenuItems.Add(NewMenuItem(GetTranslation(ResourceKeys.EnregistrerSous), FontAwesomeIcon.FileExcelOutline, ExporterCommand));

            // Each extra action is wrapped in a new command; a null Item4 counts as allowed.
            foreach (var action in GetActionsSupplementairesMenuClicDroit())
            {
                var menuItem = NewMenuItem(action.Item1, action.Item2, ReactiveCommand.Create(action.Item3));
                menuItem.IsEnabled = action.Item4 ?? true;
                ContextMenuItems.Add(menuItem);
            }

            // A null command: this entry only opens its submenu.
            var menuColumns = NewMenuItem("Colonnes", FontAwesomeIcon.Columns, null);
            menuColumns.ItemsSource = new List<MenuItem>
            {
                NewMenuItem("Charger", FontAwesomeIcon.ArrowDown, LoadPersistenceCommand),
                NewMenuItem("Sauvegarder", FontAwesomeIcon.Magic, SavePersistenceCommand),
                NewMenuItem("Réinitialiser", FontAwesomeIcon.Times, ResetPersistenceCommand)
            };
            ContextMenuItems.Add(menuColumns);
        }

        /// <summary>
        /// The menu icons are drawn 12 by 12.
        /// </summary>
        private static MenuItem NewMenuItem(string header, FontAwesomeIcon icon, System.Windows.Input.ICommand command)
        {
            return new MenuItem
            {
                Header = header,
                Icon = new ImageAwesome() { Icon = icon, Width = 12, Height = 12 },
                Command = command
            };
        }

        #endregion

        #region Command

        /// <summary>
        /// These stay null until InitializeMoreCommands has run.
        /// </summary>
        public ReactiveCommand<object, Unit> RefreshDataCommand { get; private set; }
        public ReactiveCommand<object, Unit> SavePersistenceCommand { get; private set; }
        public ReactiveCommand<object, Unit> LoadPersistenceCommand { get; private set; }
        public ReactiveCommand<object, Unit> ResetPersistenceCommand { get; private set; }
        public ReactiveCommand<object, Unit> RapportCommand { get; private set; }

        /// <summary>
        /// A refresh asked while a load runs is ignored.
        /// </summary>
        protected async void RefreshDataCommandAsync(object sender)
        {
            // IsLoading is the guard, so a refresh during an add, edit or delete is dropped as
            // well.
            if (!IsLoading)
                await SearchCommandAsync(true);
        }

        /// <summary>
        /// A report that needs an identifier is not shown without a selected row; the second
        /// report follows the first with the same identifier.
        /// </summary>
        public async void RapportCommandAsync(object sender)
        {
            // A page without a report does nothing.
            if (RapportImpression != null)
            {
                long? identifiant = null;

                if (RapportImpression.WithIdentifier)
                {
                    if (SelectedItem == null)
                        return;

                    // The identifier comes from the selected row through GetIdentifiantProperty.
                    identifiant = GetIdentifiantProperty<T>(SelectedItem);
                }

                // The page's extra parameters are read each time a report is shown.
                await ReportingService.Current.ShowReportAsync(RapportImpression, false, identifiant, await GetMoreParametersRapportImpression());

                if (RapportImpression2 != null)
                    await ReportingService.Current.ShowReportAsync(RapportImpression2, false, identifiant, await GetMoreParametersRapportImpression2());
            }
        }

        /// <summary>
        /// The base commands are created first, then the report, column-layout and refresh
        /// commands.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();

            RapportCommand = Command.Create<object>(RapportCommandAsync, this);
            // Each column-layout command runs the action the view set, if any, then closes the
            // radial menu.
            SavePersistenceCommand = Command.Create<object>(x => { SavePersistenceAction?.Invoke(); CloseRadialMenuAction?.Invoke(); }, this);
            LoadPersistenceCommand = Command.Create<object>(x => { LoadPersistenceAction?.Invoke(); CloseRadialMenuAction?.Invoke(); }, this);
            ResetPersistenceCommand = Command.Create<object>(x => { ResetPersistenceAction?.Invoke(); CloseRadialMenuAction?.Invoke(); }, this);
            RefreshDataCommand = Command.Create<object>(RefreshDataCommandAsync, this);
        }

        #endregion

        #region Methods generics

        /// <summary>
        /// Pages add module names with their counts of linked rows; leaving it empty allows the
        /// deletion.
        /// </summary>
        protected virtual async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, T item)
        {
            // The dictionary is filled in place; its return value is not read by
            // BasePossibiliteSuppressionAsync.
            return await Task.FromResult(listAssociations);
        }

        protected virtual async Task<Tuple<Dictionary<string, int>, List<string>>> PossibiliteModificationAsync(Dictionary<string, int> listAssociations, List<string> listOtherReasons, T item)
        {
            // As for deletion, the caller reads the dictionary and list it passed in, not the
            // returned tuple.
            return await Task.FromResult(new Tuple<Dictionary<string, int>, List<string>>(listAssociations, listOtherReasons));
        }

        protected virtual ObservableCollection<SelvoFenRadialMenuItem> InitializeMoreRadialMenu()
        {
            // Empty by default, so the "Plus" entry opens nothing.
            return new ObservableCollection<SelvoFenRadialMenuItem>();
        }

        /// <summary>
        /// Null opens nothing.
        /// </summary>
        protected virtual async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // Each of these three screen methods returns null by default, so its command opens
            // nothing until a page overrides it.
            return await Task.FromResult<LazyViewModel<ObservableEditItemViewModel>>(null);
        }

        protected virtual async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(T item)
        {
            return await Task.FromResult<LazyViewModel<ObservableEditItemViewModel>>(null);
        }

        protected virtual async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(T item)
        {
            return await Task.FromResult<LazyViewModel<ObservableEditItemViewModel>>(null);
        }

        /// <summary>
        /// Null means nothing was done, true deleted and false failed.
        /// </summary>
        protected virtual async Task<bool?> DeleteAsync(T item)
        {
            // With this default, a confirmed deletion removes nothing and shows nothing.
            return await Task.FromResult<bool?>(null);
        }

        protected virtual async Task<IEnumerable<T>> GetAllItemsAsync(CancellationToken cts)
        {
            // Without an override, the page reads no rows and shows an empty grid.
            return await Task.FromResult(Enumerable.Empty<T>());
        }

        #endregion
    }
}
