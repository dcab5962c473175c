/*
 * Shows a dialog over a Choix_Details_TarifViewModel created in the constructor. The Yes button
 * sets that view model's Result to true before closing, while No closes and leaves Result as it
 * was. Two mouse-down handlers hand the Listing_Articles entries that implement ISelectableObject
 * to the view model, which selects or unselects them.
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
    /// Logique d'interaction pour Choix_Details_TarifWindow.xaml
    /// </summary>
    public partial class Choix_Details_TarifWindow : Window
    {
        ///<Summary>
        ///The AVMoinstance
        ///</Summary>
        private Choix_Details_TarifViewModel MyDataContextConverted { get { return DataContext as Choix_Details_TarifViewModel; } }

        public Choix_Details_TarifWindow(Object tuple)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, and each handler below reads it back through
            // MyDataContextConverted.
            DataContext = new Choix_Details_TarifViewModel();
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            // MyDataContextConverted is used without a null check, so this relies on DataContext
            // still holding the view model set in the constructor.
            MyDataContextConverted.Result = true;
            Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OfType skips entries that do not implement ISelectableObject; if Items were null,
            // null would be passed on.
            MyDataContextConverted.SelectAll(Listing_Articles.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Articles.Items?.OfType<ISelectableObject>());
        }
    }
}
