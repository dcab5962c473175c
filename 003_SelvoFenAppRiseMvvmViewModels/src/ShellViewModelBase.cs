/*
 * Hosts the application shell, holding a root router, the tab models and the page view model of
 * the selected tab. The constructor creates the router and tab list, runs the InitializeCommands
 * hook and registers the instance as the Splat IScreen. It then wires observables. Selecting a tab
 * moves the current page into PreviousPageViewModel, saves the column filters of a CRUD page being
 * left, installs the new page, and nudges an already-loaded CRUD page. Each change of
 * CurrentPageViewModel updates the page title, clears CRUD selections and feeds
 * ModuleIsCrudPageViewModel.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using SelvoFen.App;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.App.Services;
using System.Reactive.Concurrency;
using System.Windows.Threading;

namespace SelvoFen.App.Rise.Mvvm.ViewModels
{
    public abstract class ShellViewModelBase : ReactiveObject, IScreen
    {
        private readonly bool _Loaded = false;

        public ShellViewModelBase()
        {
            Router = new RoutingState();
            ModelsOfTabControl = new BindingList<TabItemModel>();
            // The hook is virtual and called from the base constructor, so an override runs before
            // the derived constructor body and must not rely on state that body sets.
            InitializeCommands();
            // Permet d'être trouvé par les contract resolver dans toutes les pages
            Locator.CurrentMutable.RegisterConstant(this, typeof(IScreen));

            // WhenAnyValue also emits the current value on subscription, so this runs once at once
            // with null. A tab whose ViewModel is not an ObservablePageViewModel also yields null.
            this.WhenAnyValue(x => x.ModelsOfTabControlSelected)
                .Select(x => x?.ViewModel as ObservablePageViewModel)
                .Subscribe(x =>
                {
                    // The outgoing page must be captured before CurrentPageViewModel is
                    // overwritten, or the filters of the new page would be saved instead.
                    PreviousPageViewModel = CurrentPageViewModel;
                    if(PreviousPageViewModel is CrudPageViewModel)
                        ColumnFiltersService.Current.Save((PreviousPageViewModel as CrudPageViewModel).GetModuleNameForVirtualGrid(), (PreviousPageViewModel as CrudPageViewModel).GetColumnFiltersConverted());
                    CurrentPageViewModel = x;
                    // Only pages flagged alreadyLoaded get this nudge; a page opened for the first
                    // time does not.
                    if(x is CrudPageViewModel && (x as CrudPageViewModel).alreadyLoaded)
                    {
                        Task.Run(async () =>
                        {
                            // on laisse au temps au rendu de la page et à UpdateTarget d'être totalement effectué, evite des blocages sur la couche UI de temps en temps
                            await Task.Delay(100);
                            // Inverting the flag guarantees a change on every call, whatever its
                            // previous value, so listeners always fire; the write is marshalled
                            // back onto the UI thread.
                            DispatcherService.Current.RunOnUI(() => (x as CrudPageViewModel).FireEvent = !(x as CrudPageViewModel).FireEvent);
                        });
                    }
                });
            // A null page leaves the current title unchanged.
            this.WhenAnyValue(x => x.CurrentPageViewModel).Subscribe(async x =>
            {
                if (x != null)
                {
                    PageTitleService.Current.ChangePageTitle(x.PageTitle);
                }
            });
            // This runs each time a CRUD page becomes current, including when the user returns to
            // an existing tab.
            this.WhenAnyValue(x => x.CurrentPageViewModel).Subscribe(x =>
            {
                if(x != null)
                {
                    if(x is CrudPageViewModel)
                    {
                        ((CrudPageViewModel)x).ResetSelectedItems();
                    }
                }
            });
            // The value is false both for null and for non-CRUD pages; ToPropertyEx backs the
            // ObservableAsProperty getter.
            this.WhenAnyValue(x => x.CurrentPageViewModel)
                .Select(x => x is CrudPageViewModel)
                .ToPropertyEx(this, x => x.ModuleIsCrudPageViewModel);
        }

        public RoutingState Router { get; private set; }

        [Reactive]
        public ObservablePageViewModel PreviousPageViewModel { get; set; }

        [Reactive]
        public ObservablePageViewModel CurrentPageViewModel { get; set; }

        [Reactive]
        public BindingList<TabItemModel> ModelsOfTabControl { get; set; }

        [Reactive]
        public TabItemModel ModelsOfTabControlSelected { get; set; }

        [ObservableAsProperty]
        public bool ModuleIsCrudPageViewModel { get; }

        /// <summary>
        /// The success signal runs on the thread pool, and the returned task completes when
        /// ShowSuccess returns.
        /// </summary>
        public async Task ShowSuccessInformation()
        {
            await Task.Run(() =>
            {
                // envoi d'un signal à la barre des taches qu'une sauvegarde ou une suppression a eu lieu
                ShowSuccessService.Current.ShowSuccess();
            });
        }

        protected virtual void InitializeCommands()
        {
            
        }
    }
}
