/*
 * Shows a dialog over an Import_AvoirViewModel, fed by a Tuple of a Vue_Client_List list and a
 * Vue_Avoir_Client_List list given to the constructor. Yes sets the view model's Result to true
 * and closes, while No closes without assigning it. Mouse-down handlers forward the
 * ISelectableObject entries of Listing_Avoir_Client to the view model's SelectAll or UnselectAll.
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
    /// Logique d'interaction pour Import_AvoirWindow.xaml
    /// </summary>
    public partial class Import_AvoirWindow : Window
    {
        ///<Summary>
        ///The AVMoinstance
        ///</Summary>
        private Import_AvoirViewModel MyDataContextConverted { get { return DataContext as Import_AvoirViewModel; } }

        public Import_AvoirWindow(Object param)
        {
            InitializeComponent();
            // The as cast gives null when param is not a Tuple of exactly these two list types, so
            // the view model then receives null rather than this line throwing.
            DataContext = new Import_AvoirViewModel(param as Tuple<List<Vue_Client_List>, List<Vue_Avoir_Client_List>>);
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
            // Entries of Listing_Avoir_Client that do not implement ISelectableObject are filtered
            // out by OfType before the view model sees them.
            MyDataContextConverted.SelectAll(Listing_Avoir_Client.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Avoir_Client.Items?.OfType<ISelectableObject>());
        }
    }
}
