/*
 * Code-behind for a follow-up reader window whose SuiviReaderViewModel is built either from a
 * SUIVI_LAPS entity or from a SuiviReaderClass, chosen by the argument's runtime type. Columns
 * that the grid auto-generates are handed to PropertyDisplayName, and a double-click on the grid
 * asks the view model to open an attachment.
 */
using SelvoFen.App.Rise.Win.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.Entities;
using System.Windows;
using TheArtOfDev.HtmlRenderer.WPF;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using SelvoFen.App.Rise.Mvvm.Helpers;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour SuiviReaderWindow.xaml
    /// </summary>
    public partial class SuiviReaderWindow : Window
    {
        private SuiviReaderViewModel MyDataContextConverted => this.DataContext as SuiviReaderViewModel;

        public SuiviReaderWindow(object client)
        {
            this.InitializeComponent();
            // Any argument that is not a SUIVI_LAPS, null included, goes to the SuiviReaderClass
            // constructor, where a mismatched type arrives as null.
            if (client is SUIVI_LAPS)
            {
                this.DataContext = new SuiviReaderViewModel(client as SUIVI_LAPS);
            }
            else
            {
                this.DataContext = new SuiviReaderViewModel(client as SuiviReaderClass);
            }
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnAutoGeneratingColumn(object sender, GridViewAutoGeneratingColumnEventArgs e)
        {
            // The Telerik grid raises this once for each column it generates from the bound item
            // properties.
            PropertyDisplayName.InsertColumnName(e);
        }
        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The null-conditional skips the call when DataContext is not a SuiviReaderViewModel.
            this.MyDataContextConverted?.OpenAttachment();
        }
    }
}
