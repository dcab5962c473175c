/*
 * Code-behind for a dialog that builds its view model from a supplier and article collection
 * passed in as an untyped object, then relays clicks to it. Yes sets the view model's Result to
 * true before closing, while No closes without touching Result, so the caller reads Result
 * afterwards to learn the choice.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities_Lists;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Windows
{
    public partial class Import_CPVWindow : Window
    {
        private Mvvm.ViewModels.Windows.Import_CPVViewModel MyDataContextConverted
        {
            // Returns null if DataContext holds any other type, and each handler below then throws
            // when it dereferences it.
            get { return (this.DataContext as Mvvm.ViewModels.Windows.Import_CPVViewModel); }
        }

        public Import_CPVWindow(object tuple)
        {
            InitializeComponent();
            // The as-cast gives null when the argument is not exactly this tuple type, so the view
            // model receives null instead of an exception being raised here.
            this.DataContext = new Import_CPVViewModel(tuple as Tuple<Entities_Lists.Vue_Fournisseur_List, ObservableCollection<Entities_Lists.Vue_Article_List>>);
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            this.Close();
        }

        private void SelectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OfType passes on only rows implementing ISelectableObject and drops the rest.
            MyDataContextConverted.SelectAll(Listing_Articles.Items?.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.UnselectAll(Listing_Articles.Items?.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }
    }
}
