using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using System;
using System.Windows;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour StockFromArticlesADateInformationsWindow.xaml
    /// </summary>
    public partial class StockFromArticlesADateInformationsWindow : Window
    {
        /// <summary>
        /// Client and supplier order lines behind a stock figure at a date. The argument is the
        /// stock row and the date; any other type reaches the view model as null.
        /// </summary>
        public StockFromArticlesADateInformationsWindow(Object informations)
        {
            InitializeComponent();

            this.DataContext = new StockFromArticlesADateInformationsViewModel(informations as Tuple<Vue_Stock_Article_List_A_Date, DateTime>);
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
