/*
 * Shows a dialog over an Import_Contrat_AchatViewModel built from the
 * Contrat_AchatEditItemViewModel given to the constructor. Each button records the outcome on the
 * view model before closing, with Yes setting Result to true and No setting it to false.
 * Mouse-down handlers forward the ISelectableObject entries of Listing_Articles to SelectAll or
 * UnselectAll.
 */
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using System;

using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour Import_Contrat_AchatWindow.xaml
    /// </summary>
    public partial class Import_Contrat_AchatWindow : Window
    {
        ///<Summary>
        ///The AVMoinstance
        ///</Summary>
        private Import_Contrat_AchatViewModel MyDataContextConverted { get { return DataContext as Import_Contrat_AchatViewModel; } }

        public Import_Contrat_AchatWindow(Object contrat)
        {
            InitializeComponent();
            // A contrat of any other type arrives in the view model as null.
            DataContext = new Import_Contrat_AchatViewModel(contrat as Contrat_AchatEditItemViewModel);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            // The explicit false overwrites any earlier true, so Result always reflects the last
            // button pressed.
            MyDataContextConverted.Result = false;
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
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
