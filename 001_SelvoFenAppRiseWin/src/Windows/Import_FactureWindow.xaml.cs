/*
 * Shows a dialog over an Import_FactureViewModel, fed by a Tuple of a Vue_Client_List list and a
 * Vue_Facture_Client_List list given to the constructor. Yes sets Result to true and closes, while
 * No closes without assigning it. Mouse-down handlers pass the ISelectableObject entries of
 * Listing_Facture_Client to the view model to select or unselect them all.
 */
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using System.Collections.Generic;
using System;

using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.Entities_Lists;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_FactureWindow.xaml
    /// </summary>
    public partial class Import_FactureWindow : Window
    {
        ///<Summary>
        ///The AVMoinstance
        ///</Summary>
        private Import_FactureViewModel MyDataContextConverted { get { return DataContext as Import_FactureViewModel; } }

        public Import_FactureWindow(Object param)
        {
            InitializeComponent();
            // The as cast yields null for any param that is not exactly this Tuple type, and the
            // view model receives that null.
            DataContext = new Import_FactureViewModel(param as Tuple<List<Vue_Client_List>, List<Vue_Facture_Client_List>>);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            // Only Yes assigns Result, so after No the view model keeps whatever value it already
            // had.
            MyDataContextConverted.Result = true;
            Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.SelectAll(Listing_Facture_Client.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Facture_Client.Items?.OfType<ISelectableObject>());
        }
    }
}
