/*
 * Two-grid page on BaseCrudPage that acts as the ReactiveUI view for
 * StockFromArticlesPageViewModel. After the markup loads and ViewModel is mirrored into
 * DataContext, the main grid is prepared with InitializeWithVirtual and gridViewChildren with
 * Initialize. DataContextChange then receives each ViewModel value, and a button repeats the
 * search.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using ReactiveUI;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Pages.Stocks
{
    public partial class StockFromArticlesPage : BaseCrudPage, IViewFor<StockFromArticlesPageViewModel>
    {
        public StockFromArticlesPage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            // Both grids come from the markup and are set up here, before the subscription below
            // hands DataContextChange its first view model.
            InitializeWithVirtual(genericModuleControl.gridView, null, false);
            // The pallets of the selected article, with the grid's own columns.
            Initialize(gridViewChildren, null, true);

            // WhenAnyValue emits the current ViewModel at once, so this runs only after both grids
            // have been initialised.
            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                });
        }

        public StockFromArticlesPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (StockFromArticlesPageViewModel)value; }
        }

        /// <summary>
        /// Searches again with the date and depots chosen above the grid.
        /// </summary>
        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            // Called on the typed view model without a cast; if no ViewModel has been set, this
            // line throws NullReferenceException.
            await ViewModel.SearchCommandAsync(true);
        }
    }
}
