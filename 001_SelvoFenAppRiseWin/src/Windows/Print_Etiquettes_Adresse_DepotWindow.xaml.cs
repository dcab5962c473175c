/*
 * Code-behind for a label-printing dialog whose view model is created with no input from the
 * caller, and which forwards selection and confirm or cancel clicks to it. Yes sets Result to true
 * and closes, while No only closes, leaving Result as it was for the caller to read.
 */
#region USINGS
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
#endregion

namespace SelvoFen.App.Rise.Win.Windows
{  
    public partial class Print_Etiquettes_Adresse_DepotWindow : Window
    {
        private Print_Etiquettes_Adresse_DepotViewModel MyDataContextConverted
        {
            get { return (this.DataContext as Print_Etiquettes_Adresse_DepotViewModel); }
        }

        public Print_Etiquettes_Adresse_DepotWindow(object tuple) 
        {
            InitializeComponent();
            this.DataContext = new Print_Etiquettes_Adresse_DepotViewModel();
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
            // If DataContext has been replaced by another type, MyDataContextConverted returns
            // null and this call throws.
            MyDataContextConverted.SelectAll(List.Items?.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }

        private void UnselectAllButtonDown(object sender, MouseButtonEventArgs e)
        {
            // As in SelectAll, only items implementing ISelectableObject reach the view model, and
            // the ?. passes null when Items is null.
            MyDataContextConverted.UnselectAll(List.Items?.OfType<Mvvm.ViewModels.Items.Selectable.ISelectableObject>());
        }     
    }
}
