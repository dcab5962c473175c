/*
 * Runs a yes/no dialog whose Choix_EntrepriseViewModel is built from a list of (long, string,
 * string) tuples passed in as an object. The control named Listing_Contrats feeds its selectable
 * items to SelectAll and UnselectAll on mouse press. Yes stores true in Result before closing, and
 * No only closes.
 */
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Choix_EntrepriseWindow.xaml
    /// </summary>
    public partial class Choix_EntrepriseWindow : Window
    {
        /// <summary>
        /// Reads DataContext on each use, so it follows any later change to it.
        /// </summary>
        private Choix_EntrepriseViewModel MyDataContextConverted
        {
            get
            {
                return this.DataContext as Choix_EntrepriseViewModel;
            }
        }

        public Choix_EntrepriseWindow(object tuple)
        {
            InitializeComponent();

            // The as cast needs exactly List<Tuple<long, string, string>>. An array of those
            // tuples or a List of another tuple shape becomes null rather than throwing.
            this.DataContext = new Choix_EntrepriseViewModel(tuple as List<Tuple<long, string,string>>);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.MyDataContextConverted.Result = true;

            this.Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.MyDataContextConverted.SelectAll(this.Listing_Contrats.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Like SelectAllButtonDown, it reacts to a mouse press rather than a Click event and
            // hands over only ISelectableObject items.
            this.MyDataContextConverted.UnselectAll(this.Listing_Contrats.Items?.OfType<ISelectableObject>());
        }
    }
}
