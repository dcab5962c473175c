/*
 * Base control for CRUD pages that gives a RadGridView or RadVirtualGrid shared behaviour: column
 * header naming, a saved column layout keyed by the concrete page type, red highlighting of
 * filtered headers, edit on double-click and hiding the radial menu. A derived page first calls
 * one of the Initialize forms, which keep the grid in a field unless it is a child grid. It then
 * calls DataContextChange, which hands the view model persistence and menu actions that use that
 * stored grid. The BaseInitializeAfter methods wire their events once per instance, guarded by a
 * flag that both grid kinds share.
 */
using MahApps.Metro.Controls;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Persistence.Services;
using Telerik.Windows.Controls.GridView;
using SelvoFen.App.Rise.Win.Persistence;
using SelvoFen.App.Rise.Win.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Win.Helpers;

namespace SelvoFen.App.Rise.Win.Pages
{
    /// <summary>
    /// Derived pages inherit this control and call its Initialize and DataContextChange methods;
    /// the class has no constructor logic of its own.
    /// </summary>
    public class BaseCrudPage:UserControl
    {
        #region Variables privées
        private RadVirtualGrid virtualGrid;
        private RadGridView gridView;

        /// <summary>
        /// Assigned only by DataContextChange. The double-click handlers read it at click time, so
        /// it may still be null right after Initialize.
        /// </summary>
        private CrudPageViewModel ViewModel;

        /// <summary>
        /// Shared by both grid kinds. After Initialize(grid), a later InitializeWithVirtual(vgrid)
        /// finds it true, so vgrid gets no double-click handler.
        /// </summary>
        private bool InitializationDone = false;
        #endregion

        #region Merged Constructor
        /// <summary>
        /// Méthodes communes entre les différents type d'appels à Initialize ; le ViewModel n'est pas encore défini donc il faut compter sur les valeurs des paramètres et sur les initialisations du XAML
        /// </summary>
        /// <param name="_gridView"></param>
        /// <param name="radialMenu"></param>
        /// <param name="isChildren"></param>
        private void BaseInitializeBefore(RadGridView _gridView, RadRadialMenu radialMenu, bool isChildren = false)
        {
            if (_gridView != null)
            {
                if (!isChildren)
                {
                    // The registration is made with Telerik's persistence ServiceProvider for the
                    // RadGridView type as a whole, not for this one grid instance.
                    ServiceProvider.RegisterPersistenceProvider<ICustomPropertyProvider>(typeof(RadGridView), new GridViewCustomPropertyProvider());
                    this.gridView = _gridView;
                }
                // Column footers are switched on for child grids as well; only the field
                // assignment and the provider registration are limited to the page's own grid.
                _gridView.ShowColumnFooters = true;
            }
        }

        private void BaseInitializeAfter(RadGridView _gridView, RadRadialMenu radialMenu, bool isChildren = false)
        {
            // il faut le faire après le chargement, comme ça les colonnes dont l'ordre est modifiée seront quand même sauvegardées
            if (!InitializationDone)
            {
                if (!isChildren && _gridView != null)
                {
                    // The key is "Order_" plus the runtime type name, so a derived page named
                    // PalettesPage stores its layout under "Order_PalettesPage", separate from
                    // every other page.
                    _gridView.ColumnReordered += (sender, e) => GridViewPersistence.Save(_gridView, "Order_" + this.GetType().Name, true);
                    _gridView.Filtered += (sender, e) => GridViewPersistence.Save(_gridView, "Order_" + this.GetType().Name, true);

                    Task LoadColumns()
                    {
                        // The last argument is true when the shell's previous view model type is
                        // an edit item type; the name test alone already matches both types named
                        // before it.
                        GridViewPersistence.Load(_gridView, "Order_" + this.GetType().Name,
                            ShellViewModel.Current.PreviousType == typeof(ObservableEditItemViewModel)
                            || ShellViewModel.Current.PreviousType == typeof(ObservableEditItemViewModel1OptionChoice)
                            || ShellViewModel.Current.PreviousType?.Name?.Contains("EditItemViewModel") == true
                            );
                        return Task.CompletedTask;
                    }

                    // WPF can raise Loaded more than once, for example when the grid re-enters the
                    // visual tree, and the layout is loaded again each time.
                    _gridView.Loaded += async (sender, e) => { await LoadColumns(); };

                    // The edit command runs on a thread-pool task. Awaiting the observable
                    // returned by Execute uses System.Reactive's awaiter, which completes when the
                    // command finishes.
                    _gridView.MouseDoubleClick += async (sender,e) => await Task.Run(async () =>
                    {
                        await (ViewModel?.EditCommand?.Execute());
                        return Unit.Default;
                    });
                }

                if (radialMenu != null)
                {
                    radialMenu.MouseLeave += (sender, e) =>
                    {
                        // The grid is passed as the command target so the Hide command reaches the
                        // radial menu attached to that grid.
                        RadialMenuCommands.Hide.Execute(null, _gridView);
                    };

                }
            }
            // The flag is set even when nothing was wired because the grid was null or a child, so
            // a later call will not wire the page grid either.
            InitializationDone = true;

        }

        public void Initialize(RadGridView _gridView, RadRadialMenu radialMenu, bool isChildren = false)
        {
            BaseInitializeBefore(_gridView, radialMenu, isChildren);
            if (_gridView != null)
            {
                _gridView.AutoGeneratingColumn += (sender, e)
                 => { SelvoFen.App.Rise.Win.Helpers.PropertyDisplayName.InsertColumnName(e); };
                _gridView.Filtered += RadResultsGrid_Filtered;
            }
            BaseInitializeAfter(_gridView, radialMenu, isChildren);
        }
        /// <summary>
        /// The header cell is searched for inside the page's stored grid field, not inside the
        /// sender. Any exception, including a failed cast or a null grid field, is swallowed.
        /// </summary>
        private void RadResultsGrid_Filtered(object sender, GridViewFilteredEventArgs e)
        {
            try
            {
                if (e.ColumnFilterDescriptor != null)
                {
                    // The hard cast throws for a column that is not a bound column, and the catch
                    // below then ends the handler quietly.
                    var column = (GridViewBoundColumnBase)e.ColumnFilterDescriptor.Column;

                    var headerCell =
                        gridView.ChildrenOfType<GridViewHeaderCell>()
                            .Where(cell => cell.Column == column)
                            .FirstOrDefault();

                    if (headerCell != null)
                    {
                        // An active filter marks the header black on red; an inactive one restores
                        // a fixed foreground and an alpha-0, fully transparent background.
                        if (e.ColumnFilterDescriptor.IsActive == true)
                        {
                            headerCell.Foreground = new SolidColorBrush(Colors.Black);
                            headerCell.Background = new SolidColorBrush(Colors.Red);
                        }

                        if (e.ColumnFilterDescriptor.IsActive == false)
                        {
                            headerCell.Foreground = new SolidColorBrush(Color.FromArgb(255, 76, 96, 122));
                            headerCell.Background = new SolidColorBrush(Color.FromArgb(0, 255, 255, 255));
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        public void InitializeWithColumnsToShow(RadGridView _gridView, RadRadialMenu radialMenu, List<string> list, bool isChildren = false)
        {
            BaseInitializeBefore(_gridView, radialMenu, isChildren);
            if (_gridView != null)
            {
                _gridView.AutoGeneratingColumn
                 += (sender, e)
                 => SelvoFen.App.Rise.Win.Helpers.PropertyDisplayName.InsertColumnNameWithColumnsToShow(e, list);
            }
            BaseInitializeAfter(_gridView, radialMenu, isChildren);
        }

        public void InitializeWithColumnsToHide(RadGridView _gridView, RadRadialMenu radialMenu, List<string> list, bool isChildren = false)
        {
            BaseInitializeBefore(_gridView, radialMenu, isChildren);
            if (_gridView != null)
            {
                // Same as the show form, except the helper receives the list of names to hide.
                _gridView.AutoGeneratingColumn
                 += (sender, e)
                 => { SelvoFen.App.Rise.Win.Helpers.PropertyDisplayName.InsertColumnNameWithColumnsToHide(e, list); };
            }
            BaseInitializeAfter(_gridView, radialMenu, isChildren);
        }
        #endregion

        #region Merged Constructor VirtualGrid
        // gère uniquement le cas de RadVirtualGrid avec beaucoup de colonnes à afficher
        private void BaseInitializeBefore(RadVirtualGrid _gridView, bool isChildren = false)
        {
            if (_gridView != null)
            {
                if (!isChildren)
                {
                    this.virtualGrid = _gridView;
                }
            }
        }

        private void BaseInitializeAfter(RadVirtualGrid _gridView, bool isChildren = false)
        {
            if (!InitializationDone)
            {
                if (!isChildren && _gridView != null)
                {
                      // Unlike the RadGridView handler, this task is started and not awaited, so
                      // the handler returns at once.
                      _gridView.MouseDoubleClick += (sender, e) => Task.Run(async () =>
                      {
                          await (ViewModel?.EditCommand?.Execute());
                          return Unit.Default;
                      });
                }
            }
            
            InitializationDone = true;
        }

        /// <summary>
        /// The radial menu argument is not passed on, so no MouseLeave hiding is wired for virtual
        /// grids.
        /// </summary>
        public void InitializeWithVirtual(RadVirtualGrid _gridView, RadRadialMenu radialMenu, bool isChildren = false)
        {
            BaseInitializeBefore(_gridView, isChildren);

            BaseInitializeAfter(_gridView, isChildren);
        }
        #endregion

        #region Méthodes de la grille
        public void DataContextChange(CrudPageViewModel viewModel)
        {
            // A null view model is ignored and the previous one stays in place.
            if (viewModel != null)
            {
                this.ViewModel = viewModel;

                if (gridView != null)
                {
                    // These lambdas read the gridView field when they run, and use the same
                    // "Order_" key as the handlers wired at initialisation.
                    viewModel.LoadPersistenceAction = () =>
                    {
                        SelvoFen.App.Rise.Win.Persistence.GridViewPersistence.Load(gridView, "Order_" + this.GetType().Name, false);
                    };
                    viewModel.SavePersistenceAction = () =>
                    {
                        SelvoFen.App.Rise.Win.Persistence.GridViewPersistence.Save(gridView, "Order_" + this.GetType().Name);
                    };
                    // Loading with null before saving writes that loaded state back under the
                    // page's key.
                    viewModel.ResetPersistenceAction = () =>
                    {
                        SelvoFen.App.Rise.Win.Persistence.GridViewPersistence.Load(gridView, "Order_" + this.GetType().Name, null);
                        SelvoFen.App.Rise.Win.Persistence.GridViewPersistence.Save(gridView, "Order_" + this.GetType().Name);
                    };
                    viewModel.CloseRadialMenuAction = () =>
                    {
                        RadialMenuCommands.Hide.Execute(null, gridView);
                    };
                    if (this.gridView != null)
                    {
                        this.ViewModel.radGridViewToExport = this.gridView;
                    }
                }

                if (this.virtualGrid != null)
                {
                    this.ViewModel.virtualGrid = this.virtualGrid;
                    // The handlers are added on every call, so calling DataContextChange twice
                    // with a virtual grid makes each selection event reach the view model twice.
                    virtualGrid.SelectionChanged += gridView_SelectionChanged;
                    virtualGrid.SelectedCellsChanged += gridView_SelectedCellsChanged;
                }
            }
        }
                private void gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
                {
                    var myLocalGrid = sender as RadVirtualGrid;
                    // The row selection handler passes both the selected cells and their indexes,
                    // leaving the view model to derive rows from them.
                    this.ViewModel?.SelectionLigneChanged(myLocalGrid?.SelectedCells, myLocalGrid?.SelectedIndexes);
                    // force a UI refresh
                    myLocalGrid?.UpdateUI();
                }

                /// <summary>
                /// Fires for changes in cell selection; it forwards the same two collections as the
                /// row handler, but to SelectionCellulesChanged.
                /// </summary>
                private void gridView_SelectedCellsChanged(object sender, Telerik.Windows.Controls.VirtualGrid.VirtualGridSelectedCellsChangedEventArgs e)
                {
                    var myLocalGrid = sender as RadVirtualGrid;
                    this.ViewModel?.SelectionCellulesChanged(myLocalGrid?.SelectedCells, myLocalGrid?.SelectedIndexes);
                    // force a UI refresh
                    myLocalGrid?.UpdateUI();
                }
        #endregion

        #region Appels sans menu radial
        // Forms used by the pages that have no radial menu (GenericModulePage, PalettesPage, the
        // Gestion pages). The RadGridView forms serve PalettesPage's child grids: they are
        // initialised as children, so the page's grid (export, saved layout) stays its own.
        public void Initialize(RadGridView _gridView)
        {
            // Passing true as isChildren leaves the gridView field, the provider registration and
            // the layout and double-click handlers untouched.
            Initialize(_gridView, null, true);
        }

        public void InitializeWithColumnsToShow(RadGridView _gridView, List<string> columnsToShow)
        {
            InitializeWithColumnsToShow(_gridView, null, columnsToShow, true);
        }

        public void InitializeWithVirtual(RadVirtualGrid _gridView)
        {
            // isChildren keeps its default of false here, so this virtual grid becomes the page's
            // own grid and receives the double-click edit.
            InitializeWithVirtual(_gridView, null);
        }
        #endregion
    }
}
