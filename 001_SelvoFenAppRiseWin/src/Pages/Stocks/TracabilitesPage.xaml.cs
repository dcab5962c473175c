/*
 * Code-behind of a CRUD page built on a grid. The view model set on the page becomes its
 * DataContext and is handed to DataContextChange each time it changes. The search button runs the
 * view model's search.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using ReactiveUI;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Pages.Stocks
{
    public partial class TracabilitesPage : BaseCrudPage, IViewFor<TracabilitesPageViewModel>
    {
        public TracabilitesPage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            InitializeWithVirtual(genericModuleControl.gridView, null, false);

            // WhenAnyValue emits the current value when subscribed, so DataContextChange first
            // runs during construction, after the grid setup above, and then again for each new
            // view model.
            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                });
        }

        public TracabilitesPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (TracabilitesPageViewModel)value; }
        }

        /// <summary>
        /// Searches with the criteria typed above the grid; with none, the view model returns an
        /// empty list.
        /// </summary>
        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            await ViewModel.SearchCommandAsync(true);
        }
    }
}
