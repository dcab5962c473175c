/*
 * Confirmation dialog for choosing pallets: the constructor passes a tuple of a BindingList and a
 * List of Vue_Palette_List_Light to Import_PaletteViewModel. Yes sets Result to true and closes
 * without checking the selection. Two mouse-down handlers select or unselect the rows listed in
 * Listing_Palettes through the view model.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Windows;
using System.Windows.Input;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using System;
using SelvoFen.App.Services;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SelvoFen.App.Rise.Win.Windows
{
    public partial class Import_PaletteWindow : Window
    {
        public Import_PaletteWindow(Object selectedpalettes)
        {
            InitializeComponent();

            // If the argument is of another type, the `as` cast yields null for the view model.
            DataContext = new Import_PaletteViewModel(selectedpalettes as Tuple<BindingList<Vue_Palette_List_Light>, List<Vue_Palette_List_Light>>);
        }

        private Import_PaletteViewModel MyDataContextConverted { get { return DataContext as Import_PaletteViewModel; } }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            Close();
        }

        #region Select / UnSelect all

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OfType keeps only grid items implementing ISelectableObject and skips any others;
            // the null-conditional passes null when Items is null.
            MyDataContextConverted.SelectAll(Listing_Palettes.Items?.OfType<SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Palettes.Items?.OfType<SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }

        #endregion
    }
}
