/*
 * Generic host window for a routable view model: the constructor copies the view model's title,
 * close and refresh hooks and window-shape settings onto the window, then loads it into
 * routedViewHost. NeedRefreshEvent refreshes the opening page after an edit. OnClosing turns
 * user-started closes of edit windows into the view model's cancel command. The manualClose flag,
 * cleared by the view model's close callbacks, tells those two kinds of close apart.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Services;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    public partial class WindowNavigation : Window
    {
        private IRoutableViewModel from;
        /// <summary>
        /// Stays true for closes the user starts; it is set false just before a close the view
        /// model requests, so OnClosing lets that close through.
        /// </summary>
        private bool manualClose = true;

        public WindowNavigation(IRoutableViewModel viewModel, IRoutableViewModel _from)
        {
            this.from = _from;

            DataContext = viewModel;
            Title = "Default Title";

            if (viewModel is ObservablePageViewModel)
            {
                (viewModel as ObservablePageViewModel)
                    .WhenAnyValue(x => x.PageTitle)
                    .Subscribe(x => Title = x);
            }

            if (viewModel is ObservableEditItemViewModel)
            {
                (viewModel as ObservableEditItemViewModel).CloseMyAssociatedWindow = () =>
                {
                    manualClose = false;
                    this.Close();
                };
            }

            if (viewModel is ObservableEditItemViewModel)
            {
                (viewModel as ObservableEditItemViewModel).ExecuteNeedRefresh = (isInsertionDone, identifierinsertedorupdated) =>
                {
                    return NeedRefreshEvent(isInsertionDone, identifierinsertedorupdated);
                };
            }

            // These are the defaults for any view model; an ObservableWindowViewModel overrides
            // the state and style below.
            WindowState = WindowState.Maximized;
            WindowStyle = WindowStyle.SingleBorderWindow;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            if (viewModel is ObservableWindowViewModel)
            {
                (viewModel as ObservableWindowViewModel)
                    .WhenAnyValue(x => x.PageTitle)
                    .Subscribe(x => Title = x);

                (viewModel as ObservableWindowViewModel).CloseMyAssociatedWindow = () =>
                {
                    manualClose = false;
                    this.Close();
                };

                // A window that sizes to its content is always Normal. Maximized is kept only for
                // a non-sizing top-most window, for example AdjustSizeToContent false with
                // IsTopMost true.
                SizeToContent = (viewModel as ObservableWindowViewModel).AdjustSizeToContent ? SizeToContent.WidthAndHeight : SizeToContent.Manual;
                if (!(viewModel as ObservableWindowViewModel).AdjustSizeToContent && (viewModel as ObservableWindowViewModel).IsTopMost)
                    WindowState = WindowState.Maximized;
                else
                    WindowState = WindowState.Normal;

                WindowStyle = (viewModel as ObservableWindowViewModel).ShowBorder ? WindowStyle.SingleBorderWindow : WindowStyle.None;
                Topmost = (viewModel as ObservableWindowViewModel).IsTopMost;

                if ((viewModel as ObservableWindowViewModel)?.CloseWhenClicOutside ?? false)
                {
                    this.PreviewMouseDown += (sender, e) =>
                    {
                        var mousePos = e.GetPosition(this);
                        // The mouse position is turned into screen coordinates and scaled from
                        // device pixels to WPF units, so it can be compared with Left, Top, Width
                        // and Height, which use those units.
                        var screenPos = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice.Transform(this.PointToScreen(mousePos));
                        var w = Window.GetWindow(this);
                        var rect = new Rect(w.Left, w.Top, w.Width, w.Height);

                        // A press outside those bounds runs CancelCommand; Subscribe is needed
                        // because ReactiveUI's Execute only runs when observed.
                        if (w != null && !rect.Contains(screenPos))
                            (viewModel as ObservableWindowViewModel).CancelCommand.Execute().Subscribe();
                    };
                }
            }

            InitializeComponent();

            routedViewHost.Router = new RoutingState();
            // NavigateAndReset makes viewModel the only entry in a fresh navigation stack, and
            // Subscribe again triggers the command.
            routedViewHost.Router.NavigateAndReset.Execute(viewModel).Subscribe();
        }

        public async Task NeedRefreshEvent(bool? isInsertionDone, long? identifierinsertedorupdated)
        {
            if (from is CrudPageViewModel)
            {
                // If the source page has no per-item fetch function, the whole list is reloaded
                // with a search; otherwise only the affected row is inserted or updated.
                if ((Func<long, Task<object>>)((from as CrudPageViewModel)?.AccesToGetViewItemFuncOfDatastore()) == null)
                    await (from as CrudPageViewModel).SearchCommandAsync(useWaitingCursor: true);
                else
                {
                    // The shell-wide insertion flags are cleared before the targeted refresh; when
                    // isInsertionDone is null, nothing is refreshed after that.
                    ShellViewModel.Current.isInsertionDone = null;
                    ShellViewModel.Current.identifierinsertedorupdated = null;
                    if (isInsertionDone == true)
                        await (from as CrudPageViewModel).RefreshList_InsertNewItem(identifierinsertedorupdated);
                    else if (isInsertionDone == false)
                        await (from as CrudPageViewModel).RefreshList_UpdateItem(identifierinsertedorupdated);
                }
            }
            return;
        }

        protected override async void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Only edit view models with a cancel command are intercepted; other windows close
            // normally.
            var cancelCommand = (DataContext as ObservableEditItemViewModel)?.CancelCommand;
            if (cancelCommand is object && manualClose)
            {
                e.Cancel = true;
                // Yielding lets this Closing event finish first. A Close issued through
                // CloseMyAssociatedWindow while the command runs then happens outside it, and
                // since manualClose is now false, that close is not cancelled again.
                await Task.Yield();
                await cancelCommand.Execute(Unit.Default);
            }
            return;
        }
        private async void Window_Closed(object sender, EventArgs e)
        {
            if (DataContext is ObservableWindowViewModel)
                await (DataContext as ObservableWindowViewModel).WhatToDoWhenClosedAsync();
        }

        private async void Window_Activated(object sender, EventArgs e)
        {
            if (DataContext is ObservablePageViewModel)
                await (DataContext as ObservablePageViewModel).WhatToDoWhenWindowIsActivatedAsync();
        }
    }
}
