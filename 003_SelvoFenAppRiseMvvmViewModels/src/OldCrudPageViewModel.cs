/*
 * Backs a list page for items of type T: it caches the full data set, shows a filtered copy, and
 * runs add, edit, duplicate and delete through virtual hooks that subclasses override. Loading
 * fetches through GetAllItemsAsync into AllItems only when nothing is cached or a reload is asked
 * for, then filters AllItems into a new Items list. After a save, the RefreshList methods try to
 * patch AllItems with just the one changed row and search without reloading, and fall back to a
 * full reload otherwise. Before delete or edit, subclasses fill a dictionary of association counts
 * and a list of reasons, which decide whether the action is allowed and become the message shown.
 * The radial menu and context menu both fire the same command properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Reactive;
using System.Threading;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using FontAwesome.WPF;

using SelvoFen.Strings.Enums;

using SelvoFen.App.Enums;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.Enumerations;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;

using static SelvoFen.Strings.Helpers.Translation;

using static SelvoFen.Extensions.ListExtensions;

using static SelvoFen.Helpers.ManipulationProperties;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    /// <summary>
    /// Generic over the row view model T. AllItems is the unfiltered cache and Items is what the
    /// page shows, and the two are kept in step by the load, refresh and delete methods below.
    /// </summary>
    public class OldCrudPageViewModel<T> : CrudPageViewModel where T : ObservableItemViewModel
    {
        #region Messages

        /// <summary>
        /// Builds the delete refusal text one association at a time. While errorMsg is still empty
        /// it first adds the translated heading, and every call then appends a newline and "qte
        /// module associé(s)". Example: calls with ("", "X", 3) and then (result, "Y", 1) give the
        /// heading, then "3 X associé(s)", then "1 Y associé(s)", each on its own line.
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
        /// Same building pattern for edit refusals, but a qte of -1 marks a free-text reason: the
        /// module text is appended alone, without a count. BasePossibiliteModificationAsync passes
        /// -1 for every entry of listOtherReasons.
        /// </summary>
        protected string ConcatenateErrorMessageModification(string errorMsg, string module, int qte)
        {
            if (errorMsg == string.Empty)
                errorMsg += GetTranslation(ResourceKeys.CetteLigneNePeutPasEtreModifieeCar);

            errorMsg += Environment.NewLine;

            errorMsg += qte != -1 ? qte + " " + module + " associé(s)" : module;

            return errorMsg;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Full result of the last fetch. Searches without reload filter this list again, so
        /// in-place changes here (insert, update, delete) appear without a round trip to the
        /// datastore.
        /// </summary>
        [Reactive]
        public List<T> AllItems { get; set; }

        /// <summary>
        /// Filtered view bound to the page. LoadDataImplement swaps in a new BindingList on each
        /// load instead of editing this one.
        /// </summary>
        [Reactive]
        public BindingList<T> Items { get; set; }

        [Reactive]
        public T SelectedItem { get; set; }

        /// <summary>
        /// Multi-selection, emptied on every search and load because the rows it held may no longer
        /// be in Items.
        /// </summary>
        [Reactive]
        public ObservableCollection<T> SelectedItems { get; set; }

        [Reactive]
        public List<SelvoFenRadialMenuItem> MenuItems { get; set; }

        [Reactive]
        public BindingList<MenuItem> ContextMenuItems { get; set; }

        #endregion

        #region Override

        /// <summary>
        /// Key selector that RefreshList_UpdateItem uses to find the row to replace. The default
        /// null turns off in-place update, so every update falls back to a full reload.
        /// </summary>
        public virtual Func<T, long> FuncToGetIdentifier()
        {
            return null;
        }

        public override void ResetSelectedItems()
        {
            SelectedItem = null;
            SelectedItems?.Clear();
        }

        /// <summary>
        /// Fetches only the inserted row through the datastore accessor and appends it to AllItems,
        /// then searches with withReload false. Every other outcome reaches the full reload at the
        /// end: no accessor, null id, a null or non-T result, or any exception.
        /// </summary>
        public override async Task RefreshList_InsertNewItem(long? id)
        {
            var storeFuncToGetViewItem = AccesToGetViewItemFuncOfDatastore();

            if (storeFuncToGetViewItem != null && id != null)
            {
                try
                {
                    // The as cast gives null when the returned view item is not a T, which sends
                    // control to the full reload.
                    var tmpItem = await storeFuncToGetViewItem((long)id) as T;

                    if (tmpItem != null)
                    {
                        AllItems.Add(tmpItem);

                        // The row is added to AllItems, not Items; the search that follows
                        // rebuilds Items from AllItems.
                        await SearchCommandAsync(false);

                        return;
                    }
                }
                catch (Exception)
                {
                    // on passe
                }
            }

            // Shared fallback for every path that could not patch the cache.
            await SearchCommandAsync(true);
        }

        /// <summary>
        /// Replaces the changed row at its existing index in AllItems, so its position is kept. It
        /// needs an accessor, an id and FuncToGetIdentifier all non-null. If no cached row has that
        /// id, the fresh row is not added; a full reload is done instead.
        /// </summary>
        public override async Task RefreshList_UpdateItem(long? id)
        {
            var funcToGetId = FuncToGetIdentifier();
            var storeFuncToGetViewItem = AccesToGetViewItemFuncOfDatastore();

            if (storeFuncToGetViewItem != null && id != null && funcToGetId != null)
            {
                try
                {
                    var newItem = await storeFuncToGetViewItem((long)id) as T;

                    if (newItem != null)
                    {
                        // funcToGetId returns long and id is long?, so the comparison is lifted
                        // and matches the first row whose key equals the value of id.
                        var tmpItem = AllItems?.FirstOrDefault(x => funcToGetId(x) == id);

                        if (tmpItem != null)
                        {
                            var index = AllItems.IndexOf(tmpItem);

                            AllItems[index] = newItem;

                            await SearchCommandAsync(false);

                            return;
                        }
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
        /// Items and SelectedItems start empty so bindings and Clear calls have targets before the
        /// first load. AllItems stays null, which makes the first LoadDataImplement fetch even when
        /// withReload is false.
        /// </summary>
        public OldCrudPageViewModel(ResourceKeys? resourceKeyTitle = null, Rapport rapportImpression = null) : base(resourceKeyTitle, rapportImpression)
        {
            Items = new BindingList<T>();
            SelectedItems = new ObservableCollection<T>();
        }

        /// <summary>
        /// Selection is cleared after the base search because Items may have been replaced under
        /// it.
        /// </summary>
        public override async Task SearchCommandAsync(bool withReload)
        {
            await base.SearchCommandAsync(withReload);

            SelectedItems.Clear();
            SelectedItem = null;
        }

        /// <summary>
        /// Filtering runs synchronously on the calling thread through ApplyPatterns. The result is
        /// only wrapped in a completed task.
        /// </summary>
        protected async Task<List<T>> ApplyPatternsAsync(CancellationToken cts, IEnumerable<T> list, List<Tuple<Operator, string>> searchPatterns = null)
        {
            return await Task.FromResult(
                list.ApplyPatterns(searchPatterns)
            );
        }

        /// <summary>
        /// Clears the selection, fetches only when the cache is empty or withReload is true, then
        /// filters the cache into a fresh Items list.
        /// </summary>
        protected override async Task LoadDataImplement(CancellationToken cts, List<Tuple<Operator, string>> searchPatterns = null, bool calledByLoadedAsync = false, bool withReload = true)
        {
            SelectedItem = null;
            SelectedItems.Clear();

            if (AllItems == null || withReload)
            {
                var tmpAllItems = await GetAllItemsAsync(cts);

                // A null from GetAllItemsAsync leaves AllItems null, so the next load fetches
                // again whatever withReload says.
                AllItems = tmpAllItems?.AsList();
            }

            var tmpItems = await ApplyPatternsAsync(cts, AllItems, searchPatterns);

            // Assigning a new list raises the reactive change notification for Items.
            Items = tmpItems?.AsBindingList();
        }

        /// <summary>
        /// Opens the editor through EditAsync, then asks BasePossibiliteModificationAsync whether
        /// the row may be changed. A refusal does not cancel navigation: the editor is made
        /// read-only and the reasons are shown in a flyout. The method polls the editor's IsLoading
        /// every 20 ms before navigating. Exceptions are swallowed, and IsLoading is reset in
        /// finally.
        /// </summary>
        protected override async Task BaseEditAsync()
        {
            IsLoading = true;

            // The short await returns control to the caller after IsLoading is set, before the
            // edit work starts.
            await Task.Delay(10);

            try
            {
                if (SelectedItem != null)
                {
                    var vm = await EditAsync(SelectedItem);

                    if (vm != null)
                    {
                        var (result, msg) = await BasePossibiliteModificationAsync(SelectedItem);

                        if (!result)
                        {
                            vm.Value.NeedToBeReadOnly = true;

                            FlyoutService.Current.ShowFlyout(GetTranslation(ResourceKeys.Impossible), msg);
                        }

                        while (vm.Value.IsLoading)
                        {
                            await Task.Delay(20);
                        }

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
        /// Same flow as edit, but with no possibility check. It waits on the editor's
        /// WaitUntilEndOfLoadingAsync instead of polling IsLoading.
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
        /// Needs no selection. The page stays in loading state until the new editor has finished
        /// loading and navigation has been started.
        /// </summary>
        protected override async Task BaseAddAsync()
        {
            try
            {
                IsLoading = true;

                var vm = await AddAsync();

                if (vm != null)
                {
                    while (vm.Value.IsLoading)
                    {
                        await Task.Delay(20);
                    }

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
        /// Does nothing without a selection. The order is association check, then a confirmation
        /// box, then DeleteAsync. A null result from DeleteAsync ends the method quietly. True
        /// removes the row locally from Items and AllItems with no reload. False shows the last
        /// error code and text kept by ByPassErrorSaveService.
        /// </summary>
        protected override async Task BaseDeleteAsync()
        {
            if (SelectedItem != null)
            {
                IsLoading = true;

                var (result, msg) = await BasePossibiliteSuppressionAsync(SelectedItem);

                if (result)
                {
                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Êtes-vous sûr de vouloir supprimer l'élément sélectionné ?", true))
                    {
                        var resultTask = await DeleteAsync(SelectedItem);

                        if (resultTask != null)
                        {
                            if ((bool)resultTask)
                            {
                                try
                                {
                                    // The selection is read once so both removals target the same
                                    // instance.
                                    var item = SelectedItem;

                                    if (Items.Contains(item))
                                        Items.Remove(item);

                                    if (AllItems.Contains(item))
                                        AllItems.Remove(item);
                                }
                                catch (Exception)
                                {
                                    // On passe
                                }
                            }
                            else
                            {
                                var errorMessage = ByPassErrorSaveService.Current.GetLastErrorMessage();

                                FlyoutService.Current.ShowFlyout(GetTranslation(ResourceKeys.ImpossibleToDeleteLine), "Code : " + errorMessage.Item1 + Environment.NewLine + Environment.NewLine + errorMessage.Item2);
                            }
                        }
                    }
                }
                else
                {
                    FlyoutService.Current.ShowFlyout(GetTranslation(ResourceKeys.SuppressionImpossible), msg);
                }

                IsLoading = false;
            }
        }

        /// <summary>
        /// The subclass hook fills the dictionary with module names mapped to counts. Any positive
        /// count blocks deletion, and zero counts are ignored both for the decision and the
        /// message. Example: {"X": 0, "Y": 2} gives false, and the message is the heading plus "2 Y
        /// associé(s)".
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
        /// Like the delete check, but a non-empty reasons list also blocks. Reason lines are
        /// appended after the association lines, without counts.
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

        /// <summary>
        /// Builds the radial menu: add, edit, delete, duplicate, an optional report entry, a "Plus"
        /// submenu taken from InitializeMoreRadialMenu, and a "Colonnes" submenu for loading,
        /// saving and resetting the saved layout. Each execute lambda subscribes to the
        /// ReactiveCommand's Execute observable, because in ReactiveUI the command only runs when
        /// that observable is subscribed.
        /// </summary>
        protected override void InitializeRadialMenu()
        {
            MenuItems = new List<SelvoFenRadialMenuItem>();

            var showAjout = new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Ajouter), icon: FontAwesomeIcon.Plus, execute: x => AddCommand.Execute().Subscribe(), canExecute: AddCommand_CanExecute);
            MenuItems.Add(showAjout);

            var showEdit = new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Modifier), icon: FontAwesomeIcon.PencilSquareOutline, execute: x => EditCommand.Execute().Subscribe(), canExecute: EditCommand_CanExecute);
            MenuItems.Add(showEdit);

            var showDelete = new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Supprimer), icon: FontAwesomeIcon.Times, execute: x => DeleteCommand.Execute().Subscribe(), canExecute: DeleteCommand_CanExecute);
            MenuItems.Add(showDelete);

            var showDuplicate = new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Dupliquer), icon: FontAwesomeIcon.Copy, execute: x => DuplicateCommand.Execute().Subscribe(), canExecute: DuplicateCommand_CanExecute);
            MenuItems.Add(showDuplicate);

            if (RapportImpression != null)
            {
                // Always enabled. RapportCommandAsync itself returns without action when the
                // report needs an identifier and nothing is selected.
                var showRapport = new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.VisualiserRapport), icon: FontAwesomeIcon.Print, execute: x => RapportCommand.Execute().Subscribe(), canExecute: true);
                MenuItems.Add(showRapport);
            }

            var menuMore = new SelvoFenRadialMenuItem(item: GetTranslation(ResourceKeys.Plus), icon: FontAwesomeIcon.Times, execute: null, canExecute: true) { ItemsSource = InitializeMoreRadialMenu() };
            MenuItems.Add(menuMore);

            var childrenMenu = new ObservableCollection<SelvoFenRadialMenuItem>();

            var charChildMenu = new SelvoFenRadialMenuItem(item: "Charger", icon: FontAwesomeIcon.ArrowDown, execute: x => LoadPersistenceCommand.Execute().Subscribe(), canExecute: true);
            childrenMenu.Add(charChildMenu);

            var saveChildMenu = new SelvoFenRadialMenuItem(item: "Sauvegarder", icon: FontAwesomeIcon.Magic, execute: x => SavePersistenceCommand.Execute().Subscribe(), canExecute: true);
            childrenMenu.Add(saveChildMenu);

            var resetChildMenu = new SelvoFenRadialMenuItem(item: "Réinitialiser", icon: FontAwesomeIcon.Times, execute: x => ResetPersistenceCommand.Execute().Subscribe(), canExecute: true);
            childrenMenu.Add(resetChildMenu);

            var menuColumns = new SelvoFenRadialMenuItem(item: "Colonnes", icon: FontAwesomeIcon.Columns, execute: null, canExecute: true) { ItemsSource = childrenMenu };
            MenuItems.Add(menuColumns);
        }

        /// <summary>
        /// Same entries as the radial menu, plus an export item. The commands are bound directly,
        /// so WPF enables each item from that command's own can-execute state.
        /// </summary>
        protected override void InitializeContextMenu()
        {
            ContextMenuItems = new BindingList<MenuItem>();

            var showAjout = new MenuItem
            {
                Header = GetTranslation(ResourceKeys.Ajouter),
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.Plus, Width = 12, Height = 12 },
                Command = AddCommand
            };
            ContextMenuItems.Add(showAjout);

            var showEdit = new MenuItem
            {
                Header = GetTranslation(ResourceKeys.Modifier),
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.PencilSquareOutline, Width = 12, Height = 12 },
                Command = EditCommand
            };
            ContextMenuItems.Add(showEdit);

            var showDelete = new MenuItem
            {
                Header = GetTranslation(ResourceKeys.Supprimer),
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.Times, Width = 12, Height = 12 },
                Command = DeleteCommand
            };
            ContextMenuItems.Add(showDelete);

            var showDuplicate = new MenuItem
            {
                Header = GetTranslation(ResourceKeys.Dupliquer),
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.Copy, Width = 12, Height = 12 },
                Command = DuplicateCommand
            };
            ContextMenuItems.Add(showDuplicate);

            if (RapportImpression != null)
            {
                var showRapport = new MenuItem
                {
                    Header = GetTranslation(ResourceKeys.VisualiserRapport),
                    Icon = new ImageAwesome() { Icon = FontAwesomeIcon.Print, Width = 12, Height = 12 },
                    Command = RapportCommand
                };
                ContextMenuItems.Add(showRapport);
            }

            var showExport = new MenuItem
            {
                Header = GetTranslation(ResourceKeys.EnregistrerSous),
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.FileExcelOutline, Width = 12, Height = 12 },
                Command = ExporterCommand
            };
            ContextMenuItems.Add(showExport);

            var menuMore = new MenuItem
            {
                Header = GetTranslation(ResourceKeys.Plus),
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.Copy, Width = 12, Height = 12 },
                ItemsSource = InitializeMoreContextMenu()
            };
            ContextMenuItems.Add(menuMore);

            var childrenMenu = new ObservableCollection<MenuItem>();

            var charChildMenu = new MenuItem
            {
                Header = "Charger",
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.ArrowDown, Width = 12, Height = 12 },
                Command = LoadPersistenceCommand
            };
            childrenMenu.Add(charChildMenu);

            var saveChildMenu = new MenuItem
            {
                Header = "Sauvegarder",
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.Magic, Width = 12, Height = 12 },
                Command = SavePersistenceCommand
            };
            childrenMenu.Add(saveChildMenu);

            var resetChildMenu = new MenuItem
            {
                Header = "Réinitialiser",
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.Times, Width = 12, Height = 12 },
                Command = ResetPersistenceCommand
            };
            childrenMenu.Add(resetChildMenu);

            var menuColumns = new MenuItem
            {
                Header = "Colonnes",
                Icon = new ImageAwesome() { Icon = FontAwesomeIcon.Columns, Width = 12, Height = 12 },
                ItemsSource = childrenMenu
            };
            ContextMenuItems.Add(menuColumns);
        }

        #endregion

        #region Command

        /// <summary>
        /// Forces a full reload. Calls made while IsLoading is true are ignored, so loads do not
        /// overlap.
        /// </summary>
        public ReactiveCommand<object, Unit> RefreshDataCommand { get; private set; }
        protected async void RefreshDataCommandAsync(object sender)
        {
            if (!IsLoading)
            {
                IsLoading = true;

                await SearchCommandAsync(true);

                IsLoading = false;
            }
        }
        private void InitializeRefreshDataCommand()
        {
            RefreshDataCommand = Command.Create<object>(RefreshDataCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> SavePersistenceCommand { get; private set; }
        /// <summary>
        /// Runs the optional save delegate, then closes the radial menu. With no await inside, the
        /// body runs synchronously. The load and reset commands below follow the same pattern.
        /// </summary>
        public async void SavePersistenceCommandAsync(object sender)
        {
            SavePersistenceAction?.Invoke();

            CloseRadialMenuAction?.Invoke();
        }
        private void InitializeSavePersistenceCommand()
        {
            SavePersistenceCommand = Command.Create<object>(SavePersistenceCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> LoadPersistenceCommand { get; private set; }
        public async void LoadPersistenceCommandAsync(object sender)
        {
            LoadPersistenceAction?.Invoke();

            CloseRadialMenuAction?.Invoke();
        }
        private void InitializeLoadPersistenceCommand()
        {
            LoadPersistenceCommand = Command.Create<object>(LoadPersistenceCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> ResetPersistenceCommand { get; private set; }
        public async void ResetPersistenceCommandAsync(object sender)
        {
            ResetPersistenceAction?.Invoke();

            CloseRadialMenuAction?.Invoke();
        }
        private void InitializeResetPersistenceCommand()
        {
            ResetPersistenceCommand = Command.Create<object>(ResetPersistenceCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> RapportCommand { get; private set; }
        /// <summary>
        /// When the report needs an identifier, a selection is required and its id is read through
        /// GetIdentifiantProperty. A second report, if set, is shown after the first with the same
        /// identifier and its own extra parameters.
        /// </summary>
        public async void RapportCommandAsync(object sender)
        {
            if (RapportImpression != null)
            {
                long? identifiant = null;

                if (RapportImpression.WithIdentifier)
                {
                    if (SelectedItem == null)
                        return;

                    identifiant = GetIdentifiantProperty<T>(SelectedItem);
                }

                await ReportingService.Current.ShowReportAsync(RapportImpression, false, identifiant, await GetMoreParametersRapportImpression());

                if (RapportImpression2 != null)
                {
                    await ReportingService.Current.ShowReportAsync(RapportImpression2, false, identifiant, await GetMoreParametersRapportImpression2());
                }
            }
        }
        private void InitializeRapportCommand()
        {
            RapportCommand = Command.Create<object>(RapportCommandAsync, this);
        }

        /// <summary>
        /// Creates this class's commands after the base class has set up its own.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();

            InitializeRapportCommand();
            InitializeSavePersistenceCommand();
            InitializeLoadPersistenceCommand();
            InitializeResetPersistenceCommand();
            InitializeRefreshDataCommand();
        }

        #endregion

        #region Methods generics

        /// <summary>
        /// Subclasses add entries to the passed dictionary. Callers read that dictionary and ignore
        /// the returned value, so with this default every delete is allowed.
        /// </summary>
        protected virtual async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, T item)
        {
            return await Task.FromResult(
                listAssociations
            );
        }

        /// <summary>
        /// Same contract for edits: fill the passed dictionary and list. With the default, every
        /// edit is allowed.
        /// </summary>
        protected virtual async Task<Tuple<Dictionary<string, int>, List<string>>> PossibiliteModificationAsync(Dictionary<string, int> listAssociations, List<string> listOtherReasons, T item)
        {
            return await Task.FromResult(
                new Tuple<Dictionary<string, int>, List<string>>(listAssociations, listOtherReasons)
            );
        }

        /// <summary>
        /// Empty submenu contents unless overridden.
        /// </summary>
        protected virtual ObservableCollection<SelvoFenRadialMenuItem> InitializeMoreRadialMenu()
        {
            return new ObservableCollection<SelvoFenRadialMenuItem>();
        }

        protected virtual ObservableCollection<MenuItem> InitializeMoreContextMenu()
        {
            return new ObservableCollection<MenuItem>();
        }

        /// <summary>
        /// The default null makes BaseAddAsync skip navigation. EditAsync and DuplicateAsync below
        /// work the same way for their flows.
        /// </summary>
        protected virtual async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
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
        /// The default null makes BaseDeleteAsync neither remove a row nor show an error.
        /// </summary>
        protected virtual async Task<bool?> DeleteAsync(T item)
        {
            return await Task.FromResult<bool?>(null);
        }

        /// <summary>
        /// The default empty sequence makes AllItems an empty list, so the page shows no rows.
        /// </summary>
        protected virtual async Task<IEnumerable<T>> GetAllItemsAsync(CancellationToken cts)
        {
            return await Task.FromResult(
                Enumerable.Empty<T>()
            );
        }
        #endregion
    }
}
