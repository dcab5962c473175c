/*
 * Dialog whose view model is built from an optional identifier and lists clients for selection.
 * Yes marks the view model's Result true before closing, No just closes, and the select and
 * unselect handlers hand the list's selectable items to the view model.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Email_ClientWindow.xaml
    /// </summary>
    public partial class Import_Email_ClientWindow : Window
    {
        private Import_Email_ClientViewModel MyDataContextConverted
        {
            get
            {
                return DataContext as Import_Email_ClientViewModel;
            }
        }

        public Import_Email_ClientWindow(object idarticle)
        {
            InitializeComponent();
            // The as-cast gives null unless the argument is a boxed long, so a boxed int such as 5
            // yields null rather than 5.
            DataContext = new Import_Email_ClientViewModel(idarticle as long?);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {

            // OfType skips items that don't implement ISelectableObject, so only those rows are
            // changed.
            MyDataContextConverted.SelectAll(Listing_Clients.Items?.OfType<ISelectableObject>());
        }
        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Clients.Items?.OfType<ISelectableObject>());
        }
    }
}
