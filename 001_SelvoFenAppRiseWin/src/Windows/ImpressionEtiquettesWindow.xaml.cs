using System.Windows;
using System.Windows.Input;
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour ImpressionEtiquettesWindow.xaml
    /// </summary>
    public partial class ImpressionEtiquettesWindow : Window
    {
        private Import_PaletteViewModel MyDataContextConverted { get { return DataContext as Import_PaletteViewModel; } }

        /// <summary>
        /// Choice of the palettes whose labels are printed; the caller prints the rows left
        /// selected when Result is true. The argument is a tuple of the list to fill and the
        /// candidate palettes; any other type reaches the view model as null.
        /// </summary>
        public ImpressionEtiquettesWindow(Object param)
        {
            InitializeComponent();
            DataContext = new Import_PaletteViewModel(param as Tuple<BindingList<Vue_Palette_List_Light>, List<Vue_Palette_List_Light>>);
        }

        /// <summary>
        /// Closes without touching Result.
        /// </summary>
        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Result is set before Close so the caller reads it after the dialog returns.
        /// </summary>
        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only the rows the grid holds that implement ISelectableObject are selected.
            MyDataContextConverted.SelectAll(Listing_Palettes.Items?.OfType<ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Palettes.Items?.OfType<ISelectableObject>());
        }
    }
}
