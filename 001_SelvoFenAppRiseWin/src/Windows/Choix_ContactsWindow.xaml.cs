/*
 * Code-behind for a contact-choice window. The constructor builds a Choix_ContactsViewModel from
 * its argument, and the button and mouse handlers forward to that view model, which holds the
 * selection and the Result flag.
 */
using System.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using System.Linq;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Choix_ContactsWindow.xaml
    /// </summary>
    public partial class Choix_ContactsWindow : Window
    {
        private Choix_ContactsViewModel MyDataContextConverted
        {
            get
            {
                return DataContext as Choix_ContactsViewModel;
            }
        }

        public Choix_ContactsWindow(object tuple)
        {
            InitializeComponent();

            // An argument that is not a long (boxed or nullable) is passed as a null id.
            DataContext = new Choix_ContactsViewModel(tuple as long?);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Result is set only here, so closing with No or the window frame leaves it as the view
        /// model already had it.
        /// </summary>
        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;

            Close();
        }

        /// <summary>
        /// Only items of Listing_Contrats that implement ISelectableObject are passed on; other
        /// rows are skipped.
        /// </summary>
        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.SelectAll(Listing_Contrats.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Contrats.Items?.OfType<ISelectableObject>());
        }
    }
}
