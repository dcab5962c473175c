/*
 * Shows a dialog over an Import_Commande_Client_GratuiteViewModel built from a nullable bool
 * passed to the constructor. Yes sets Result to true on the view model and closes, while No closes
 * and leaves Result alone. Mouse-down handlers pass the ISelectableObject entries of
 * Listing_Articles to the view model so it can select or unselect them all.
 */
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using System;

using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Commande_Client_GratuiteWindow.xaml
    /// </summary>
    public partial class Import_Commande_Client_GratuiteWindow : Window
    {
        ///<Summary>
        ///The AVMoinstance
        ///</Summary>
        private Import_Commande_Client_GratuiteViewModel MyDataContextConverted { get { return DataContext as Import_Commande_Client_GratuiteViewModel; } }

        public Import_Commande_Client_GratuiteWindow(Object echantillon)
        {
            InitializeComponent();
            // as bool? gives true or false for a boxed bool and null for null or any other type.
            // For example, a boxed int 1 arrives as null, not true.
            DataContext = new Import_Commande_Client_GratuiteViewModel(echantillon as bool?);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            // Relies on DataContext still being the view model from the constructor; otherwise
            // MyDataContextConverted is null.
            MyDataContextConverted.Result = true;
            Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.SelectAll(Listing_Articles.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Articles.Items?.OfType<ISelectableObject>());
        }
    }
}
