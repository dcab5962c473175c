// Stand-in for ReactiveUI.WPF: RoutedViewHost shows the view of the current view model of a
// RoutingState. The view is found with ReactiveUI's ViewLocator (the views the program
// registers as IViewFor<T>) and gets the view model.
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ReactiveUI
{
    public class RoutedViewHost : ContentControl
    {
        public static readonly DependencyProperty RouterProperty = DependencyProperty.Register(
            nameof(Router), typeof(RoutingState), typeof(RoutedViewHost), new PropertyMetadata(null, OnRouterChanged));

        private IDisposable currentViewModelSubscription;

        public RoutingState Router
        {
            get { return (RoutingState)GetValue(RouterProperty); }
            set { SetValue(RouterProperty, value); }
        }

        private static void OnRouterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var host = (RoutedViewHost)d;
            host.currentViewModelSubscription?.Dispose();
            host.currentViewModelSubscription = null;
            host.Content = null;
            if (e.NewValue is RoutingState router)
            {
                host.currentViewModelSubscription = router.CurrentViewModel
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Subscribe(host.ShowView);
            }
        }

        private void ShowView(IRoutableViewModel viewModel)
        {
            if (viewModel == null)
            {
                Content = null;
                return;
            }
            IViewFor view = ViewLocator.Current.ResolveView(viewModel);
            if (view == null)
                throw new Exception($"Couldn't find view for '{viewModel}'.");
            view.ViewModel = viewModel;
            Content = view;
        }
    }
}
