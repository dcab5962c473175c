/*
 * A WPF page that shows stock dashboard rankings and opens a detail window for any one of them.
 * The constructor binds the ReactiveUI view model to DataContext and sets French cultures with
 * month/year and year-only display patterns on the two date pickers. Each of the twelve mouse
 * handlers builds a detail-window view model from a title, a column label and one ranking
 * collection read from ViewModel, then shows it. ViewModel must therefore be assigned before any
 * zoom click.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using SelvoFen.App.Rise.Win.Controls;
using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Win.Properties;
using Microsoft.Win32;
using ReactiveUI;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Pages.Dashboards {
    /// <summary>
    /// Logique d'interaction pour StocksDashboardPage.xaml
    /// </summary>
    public partial class StocksDashboardPage : UserControl, IViewFor<StocksDashboardPageViewModel> {
        public StocksDashboardPage() {
            InitializeComponent();
            //DONNEE ET MODELVIEW
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
            // Each picker gets its own new, writable CultureInfo, so changing its ShortDatePattern
            // only affects this picker. With "MM/yyyy" the picker displays a month and year and no
            // day.
            this.DatePickerMois.Culture = new CultureInfo("fr-FR");
            DatePickerMois.Culture.DateTimeFormat.ShortDatePattern = "MM/yyyy";
            // This is a separate instance from the month picker's, so setting "yyyy" here does not
            // overwrite that picker's "MM/yyyy" pattern.
            this.DatePickerAnnee.Culture = new CultureInfo("fr-FR");
            DatePickerAnnee.Culture.DateTimeFormat.ShortDatePattern = "yyyy";
        }
        public StocksDashboardPageViewModel ViewModel {
            get;
            set;
        }
        /// <summary>
        /// Lets ReactiveUI set the view model through the untyped interface. A null value is stored
        /// as null, and any other type throws InvalidCastException at the cast.
        /// </summary>
        object IViewFor.ViewModel {
            get => this.ViewModel;
            set => this.ViewModel = (StocksDashboardPageViewModel)value;
        }

        /// <summary>
        /// All zoom handlers follow this pattern: the title, the label for the first column and the
        /// matching ranking collection go to the detail window. The collection is read at click
        /// time, so the window reflects the current view model data.
        /// </summary>
        private void Valorisation_TopFamilles_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Valorisation (€) par Famille ","Famille",ViewModel.Valorisation_TopFamilles);
            vm.ShowTheWindow();
        }

        private void Valorisation_TopMarques_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Valorisation (€) par Marque ", "Marque", ViewModel.Valorisation_TopMarques);
            vm.ShowTheWindow();
        }

        private void Valorisation_TopArticles_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Valorisation (€) par Article ", "Article", ViewModel.Valorisation_TopArticles);
            vm.ShowTheWindow();
        }

        private void Valorisation_TopFournisseurs_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Valorisation (€) par Fournisseur ", "Fournisseur", ViewModel.Valorisation_TopFournisseurs);
            vm.ShowTheWindow();
        }

        /// <summary>
        /// The weight rankings repeat the valuation pattern with KG titles and the Poids_*
        /// collections.
        /// </summary>
        private void Poids_TopFamilles_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Poids (KG) par Famille ", "Famille", ViewModel.Poids_TopFamilles);
            vm.ShowTheWindow();
        }

        private void Poids_TopMarques_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Poids (KG) par Marque ", "Marque", ViewModel.Poids_TopMarques);
            vm.ShowTheWindow();
        }


        private void Poids_TopArticles_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Poids (KG) par Article ", "Article", ViewModel.Poids_TopArticles);
            vm.ShowTheWindow();
        }

        private void Poids_TopFournisseurs_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Poids (KG) par Fournisseur ", "Fournisseur", ViewModel.Poids_TopFournisseurs);
            vm.ShowTheWindow();
        }

        /// <summary>
        /// The pallet-count rankings repeat the pattern with the Nb_Palette_* collections.
        /// </summary>
        private void Nb_Palette_TopFamilles_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement Nbre Palette par Famille ", "Famille", ViewModel.Nb_Palette_TopFamilles);
            vm.ShowTheWindow();
        }

        private void Nb_Palette_TopMarques_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement  Nbre Palette par Marque ", "Marque", ViewModel.Nb_Palette_TopMarques);
            vm.ShowTheWindow();
        }


        private void Nb_Palette_TopArticles_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement  Nbre Palette par Article ", "Article", ViewModel.Nb_Palette_TopArticles);
            vm.ShowTheWindow();
        }

        /// <summary>
        /// Last handler. It pairs the supplier label with the supplier pallet ranking, so a copied
        /// handler must change the title, label and collection together.
        /// </summary>
        private void Nb_Palette_TopFournisseurs_Zoom(object sender, MouseButtonEventArgs e) {
            var vm = new ShowDetailTDBWindowViewModel("Classement  Nbre Palette par Fournisseur ", "Fournisseur", ViewModel.Nb_Palette_TopFournisseurs);
            vm.ShowTheWindow();
        }
    }
}
