/*
 * Dialog over a Vue_Reservation_Dollar_List reservation. The view model gets a Close delegate so
 * it can shut the window itself, and Yes marks Result true before closing.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Selection_DeblocageWindow.xaml
    /// </summary>
    public partial class Selection_DeblocageWindow : Window
    {
        public Selection_DeblocageWindow(object resa)
        {
            InitializeComponent();
            this.DataContext = new Selection_DeblocageViewModel(resa as Vue_Reservation_Dollar_List)
            {
                Close = () => this.Close()
            };

        }

        private Selection_DeblocageViewModel MyDataContextConverted => DataContext as Selection_DeblocageViewModel;

        private void No_Click(object sender, RoutedEventArgs e)
        {
            // No leaves Result untouched, so a caller that reads it sees whatever value the view
            // model already held.
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            Close();
        }
    }
}
