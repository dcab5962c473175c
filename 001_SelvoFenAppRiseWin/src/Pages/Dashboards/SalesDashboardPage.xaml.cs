/*
 * Code-behind for a WPF sales dashboard view bound to a SalesDashboardPageViewModel through
 * ReactiveUI. The constructor mirrors the ViewModel dependency property into DataContext and gives
 * the month picker a French culture with a month/year short pattern. The other methods are mouse
 * button handlers, one per metric (CA, Poids, Marge, UVC) and per ranking dimension. Each reads
 * the matching details collection from the current ViewModel and opens a detail window for it
 * through a new ShowDetailTDB3ValuesWindowViewModel. The handlers keep no state, so every click
 * builds a fresh window view model.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Globalization;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Pages.Dashboards
{
    public partial class SalesDashboardPage : UserControl, IViewFor<SalesDashboardPageViewModel>, IActivatableView
    {
        #region Constructor
        #region Constructor
        public SalesDashboardPage()
        {
            // InitializeComponent must run first, because it creates DatePickerMois, which the
            // constructor configures below.
            InitializeComponent();

            // Each value assigned to ViewModel, including null, becomes the DataContext, so the
            // XAML bindings on this control resolve against the current view model.
            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);


            // A new CultureInfo instance is writable, unlike a shared read-only culture, so its
            // DateTimeFormat can be changed on the next line without affecting other code.
            this.DatePickerMois.Culture = new CultureInfo("fr-FR");
            // With ShortDatePattern set to MM/yyyy, the picker shows only a two-digit month and a
            // four-digit year, and the day of the selected date is not displayed.
            this.DatePickerMois.Culture.DateTimeFormat.ShortDatePattern = "MM/yyyy";
        }
        #endregion
        #endregion

        #region Properties
        #region ViewModel
        /// <summary>
        /// Registered without metadata, so its default is null until a view model is assigned; as a
        /// dependency property its changes can be observed by the WhenAnyValue binding in the
        /// constructor.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register(nameof(ViewModel), typeof(SalesDashboardPageViewModel), typeof(SalesDashboardPage));

        public SalesDashboardPageViewModel ViewModel
        {
            // Returns null before any assignment, which is the value the click handlers would then
            // dereference.
            get { return (SalesDashboardPageViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>
        /// ReactiveUI uses this untyped member, which forwards to the typed property; the cast
        /// throws InvalidCastException for any non-null object that is not a
        /// SalesDashboardPageViewModel.
        /// </summary>
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (SalesDashboardPageViewModel)value; }
        }
        #endregion
        #endregion

        #region Methods
        #region CA
        /// <summary>
        /// Opens the CA ranking by client. It passes the title, the label of the category column
        /// and CA_TopClientsDetails to a new window view model, and ShowTheWindow displays them.
        /// The collection is read from ViewModel at click time, so the window gets whatever the
        /// property holds then; if ViewModel is null, the access throws NullReferenceException.
        /// Every handler below has this same shape and differs only in the title, the label and the
        /// collection.
        /// </summary>
        private void CA_TopClients_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement CA (€) par Client ", "Client", ViewModel.CA_TopClientsDetails).ShowTheWindow();
        }

        private void CA_TopGroupes_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement CA (€) par Groupe ", "Groupe", ViewModel.CA_TopGroupesDetails).ShowTheWindow();
        }

        private void CA_TopFamilles_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement CA (€) par Famille ", "Famille", ViewModel.CA_TopFamillesDetails).ShowTheWindow();
        }

        private void CA_TopMarques_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement CA (€) par Marque ", "Marque", ViewModel.CA_TopMarquesDetails).ShowTheWindow();
        }

        private void CA_TopSecteurs_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement CA (€) par Secteur ", "Secteur", ViewModel.CA_TopSecteursDetails).ShowTheWindow();
        }

        private void CA_TopRepresentants_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement CA (€) par Representant ", "Representant", ViewModel.CA_TopRepresentantsDetails).ShowTheWindow();
        }

        private void CA_TopArticles_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement CA (€) par Article ", "Article", ViewModel.CA_TopArticlesDetails).ShowTheWindow();
        }

        private void CA_TopFournisseurs_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement CA (€) par Fournisseur ", "Fournisseur", ViewModel.CA_TopFournisseursDetails).ShowTheWindow();
        }
        #endregion

        #region Poids
        /// <summary>
        /// Same pattern as the CA handlers, reading the Poids_*Details collections; these titles
        /// give the unit as kilograms.
        /// </summary>
        private void Poids_TopClients_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Poids (KG) par Client ", "Client", ViewModel.Poids_TopClientsDetails).ShowTheWindow();
        }

        private void Poids_TopGroupes_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Poids (KG) par Groupe ", "Groupe", ViewModel.Poids_TopGroupesDetails).ShowTheWindow();
        }

        private void Poids_TopFamilles_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Poids (KG) par Famille ", "Famille", ViewModel.Poids_TopFamillesDetails).ShowTheWindow();
        }

        private void Poids_TopMarques_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Poids (KG) par Marque ", "Marque", ViewModel.Poids_TopMarquesDetails).ShowTheWindow();
        }

        private void Poids_TopSecteurs_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Poids (KG) par Secteur ", "Secteur", ViewModel.Poids_TopSecteursDetails).ShowTheWindow();
        }

        private void Poids_TopRepresentants_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Poids (KG) par Representant ", "Representant", ViewModel.Poids_TopRepresentantsDetails).ShowTheWindow();
        }

        private void Poids_TopArticles_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Poids (KG) par Article ", "Article", ViewModel.Poids_TopArticlesDetails).ShowTheWindow();
        }

        private void Poids_TopFournisseurs_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Poids (KG) par Fournisseur ", "Fournisseur", ViewModel.Poids_TopFournisseursDetails).ShowTheWindow();
        }
        #endregion

        #region Marge
        /// <summary>
        /// The Marge handlers reuse the CA titles and euro unit but pass the Marge_*Details
        /// collections; each title must stay paired with its own collection, because the window
        /// shows only what it is given.
        /// </summary>
        private void Marge_TopClients_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Marge (€) par Client ", "Client", ViewModel.Marge_TopClientsDetails).ShowTheWindow();
        }

        private void Marge_TopGroupes_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Marge (€) par Groupe ", "Groupe", ViewModel.Marge_TopGroupesDetails).ShowTheWindow();
        }

        private void Marge_TopFamilles_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Marge (€) par Famille ", "Famille", ViewModel.Marge_TopFamillesDetails).ShowTheWindow();
        }

        private void Marge_TopMarques_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Marge (€) par Marque ", "Marque", ViewModel.Marge_TopMarquesDetails).ShowTheWindow();
        }

        private void Marge_TopSecteurs_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Marge (€) par Secteur ", "Secteur", ViewModel.Marge_TopSecteursDetails).ShowTheWindow();
        }

        private void Marge_TopRepresentants_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Marge (€) par Representant ", "Representant", ViewModel.Marge_TopRepresentantsDetails).ShowTheWindow();
        }

        private void Marge_TopArticles_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Marge (€) par Article ", "Article", ViewModel.Marge_TopArticlesDetails).ShowTheWindow();
        }

        private void Marge_TopFournisseurs_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement Marge (€) par Fournisseur ", "Fournisseur", ViewModel.Marge_TopFournisseursDetails).ShowTheWindow();
        }
        #endregion

        #region UVC
        /// <summary>
        /// The UVC titles carry no unit, unlike the other three groups; each handler passes the
        /// matching UVC_*Details collection.
        /// </summary>
        private void UVC_TopClients_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement UVC par Client ", "Client", ViewModel.UVC_TopClientsDetails).ShowTheWindow();
        }

        private void UVC_TopGroupes_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement UVC par Groupe ", "Groupe", ViewModel.UVC_TopGroupesDetails).ShowTheWindow();
        }

        private void UVC_TopFamilles_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement UVC par Famille ", "Famille", ViewModel.UVC_TopFamillesDetails).ShowTheWindow();
        }

        private void UVC_TopMarques_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement UVC par Marque ", "Marque", ViewModel.UVC_TopMarquesDetails).ShowTheWindow();
        }

        private void UVC_TopSecteurs_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement UVC par Secteur ", "Secteur", ViewModel.UVC_TopSecteursDetails).ShowTheWindow();
        }

        private void UVC_TopRepresentants_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement UVC par Representant ", "Representant", ViewModel.UVC_TopRepresentantsDetails).ShowTheWindow();
        }

        private void UVC_TopArticles_Zoom(object sender, MouseButtonEventArgs e)
        {
            new ShowDetailTDB3ValuesWindowViewModel("Classement UVC par Article ", "Article", ViewModel.UVC_TopArticlesDetails).ShowTheWindow();
        }

        private void UVC_TopFournisseurs_Zoom(object sender, MouseButtonEventArgs e)
        {
            // As in every group, the title keeps a trailing space and the second argument names
            // the same dimension as the title. Adding a dimension therefore means changing both
            // strings and the details property together.
            new ShowDetailTDB3ValuesWindowViewModel("Classement UVC par Fournisseur ", "Fournisseur", ViewModel.UVC_TopFournisseursDetails).ShowTheWindow();
        }
        #endregion
        #endregion
    }

}
