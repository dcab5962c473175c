/*
 * Invoice reminder dialog: the constructor builds RelanceFactureViewModel from an
 * ObservableCollection of Vue_Facture_Client_List and wires the communication control's
 * OpenSuiviAction. The grid's double-click and right-click and the erase button are forwarded to
 * the view model. Yes sets Result to true before closing, and No just closes.
 */
using SelvoFen.App.Services;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Windows
{
    public partial class RelanceFactureWindow : Window
    {
        public RelanceFactureWindow(Object factures)
        {
            InitializeComponent();

            DataContext = new Mvvm.ViewModels.Windows.RelanceFactureViewModel(factures as ObservableCollection<Entities_Lists.Vue_Facture_Client_List>);
            // The action opens the EditSuivi_Laps window for the selected Suivi_Laps entry, and
            // does nothing when no entry is selected or the view model is missing.
            communicationControl.OpenSuiviAction = async () =>
            {
                if (MyDataContextConverted?.Suivi_Laps_Selected != null)
                {
                    // Task.Delay(0) is already complete, so this await continues at once and only
                    // gives the async lambda something to await.
                    await Task.Delay(0);
                    Window_Displayer_Service.Current.GetWithoutReturn(Window_Displayer_Service_Keys.EditSuivi_Laps, MyDataContextConverted?.Suivi_Laps_Selected);
                }
            };
        }

        private Mvvm.ViewModels.Windows.RelanceFactureViewModel MyDataContextConverted { get { return DataContext as Mvvm.ViewModels.Windows.RelanceFactureViewModel; } }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.Result = true;
            Close();
        }

        private void RadGridView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.RelanceFacture_MouseDoubleClick();
        }

        private void RadGridView_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            MyDataContextConverted.RelanceFacture_MouseRightClick();
        }

        private void Erase_Click(object sender, RoutedEventArgs e)
        {
            MyDataContextConverted.ClearRelance();
        }
    }
}
