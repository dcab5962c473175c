/*
 * Lets the user choose the server address and port used by ApiRest, either from fixed environments
 * or as a custom entry. The constructor selects the list item whose address and port both match
 * the current ApiRest values and falls back to the custom item. The selection handler fills the
 * two text boxes and locks them for every item except the custom one. OK validates both boxes and
 * writes them back to ApiRest. Cancel closes the window and changes nothing.
 */
using System.Windows;
using System.Windows.Controls;
using SelvoFen.App.Constants;

namespace SelvoFen.App.Rise.Win.Windows
{
    /// <summary>
    /// Logique d'interaction pour SelectEnvironmentWindow.xaml
    /// </summary>
    public partial class SelectEnvironmentWindow : Window
    {
        #region Public properties
        /// <summary>
        /// Résultat fenêtre.
        /// </summary>
        public bool Result;
        #endregion

        #region Public methods
        /// <summary>
        /// Constructeur fenêtre.
        /// </summary>
        public SelectEnvironmentWindow()
        {
            InitializeComponent();
            // Address and port must both match. For example, the production address with a
            // different port falls through to the custom item.
            if (ApiRest.GetAdress() == ApiRest.ADDRESS_PRODUCTION && ApiRest.GetPort() == ApiRest.PORT_PRODUCTION)
            {
                itemProduction.IsSelected = true;
            }
            else if (ApiRest.GetAdress() == ApiRest.ADDRESS_PREPRODUCTION && ApiRest.GetPort() == ApiRest.PORT_PREPRODUCTION)
            {
                itemPreproduction.IsSelected = true;
            }
            else if (ApiRest.GetAdress() == ApiRest.ADDRESS_TEST && ApiRest.GetPort() == ApiRest.PORT_TEST)
            {
                itemTest.IsSelected = true;
            }
            else if (ApiRest.GetAdress() == ApiRest.ADDRESS_PRODUCTION_DISTANCE && ApiRest.GetPort() == ApiRest.PORT_PRODUCTION_DISTANCE)
            {
                itemProductionDistance.IsSelected = true;
            }
            else
            {
                itemPersonnalise.IsSelected = true;
            }

            // This runs after the selection, so the boxes end up showing the values currently in
            // use. A custom address is therefore shown instead of a default the selection handler
            // may have written.
            textboxserveur.Text = ApiRest.GetAdress();
            textboxport.Text = ApiRest.GetPort();
            // The preproduction and test items are removed from view, and the other items stay
            // visible.
            HideOtherEnvironments();
        }
        #endregion

        #region Private methods
        private void HideOtherEnvironments()
        {
            itemPreproduction.Visibility = Visibility.Collapsed;
            itemTest.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Private event methods        
        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private async void Yes_Click(object sender, RoutedEventArgs e)
        {
            // An empty or whitespace-only server name is rejected and the window stays open.
            if (string.IsNullOrWhiteSpace(textboxserveur.Text))
            {
                MessageBox.Show("Nom de serveur invalide");
                return;
            }

            // The port must parse as an int. For example, "98a0" is rejected with a message and
            // nothing is written. No range check is made beyond what int.TryParse accepts.
            if (!int.TryParse(textboxport.Text, out int port))
            {
                MessageBox.Show("Port invalide");
                return;
            }

            // The port is written before the address. Both writes happen only after both checks
            // pass.
            ApiRest.ChangePort(port);
            ApiRest.ChangeAdress(textboxserveur.Text);

            Close();
        }
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both boxes start read-only on every change. Only the custom branch below unlocks
            // them.
            textboxserveur.IsReadOnly = true;
            textboxport.IsReadOnly = true;
            if (itemProduction.IsSelected)
            {
                textboxserveur.Text = ApiRest.ADDRESS_PRODUCTION;
                textboxport.Text = ApiRest.PORT_PRODUCTION;
            }
            else if (itemPreproduction.IsSelected)
            {
                textboxserveur.Text = ApiRest.ADDRESS_PREPRODUCTION;
                textboxport.Text = ApiRest.PORT_PREPRODUCTION;
            }
            else if (itemTest.IsSelected)
            {
                textboxserveur.Text = ApiRest.ADDRESS_TEST;
                textboxport.Text = ApiRest.PORT_TEST;
            }
            else if (itemProductionDistance.IsSelected)
            {
                textboxserveur.Text = ApiRest.ADDRESS_PRODUCTION_DISTANCE;
                textboxport.Text = ApiRest.PORT_PRODUCTION_DISTANCE;
            }
            else
            {
                // Picking the custom item resets the boxes to a default address and port,
                // replacing earlier text, and makes them editable.
                textboxserveur.Text = "localhost";
                textboxport.Text = "9800";
                textboxserveur.IsReadOnly = false;
                textboxport.IsReadOnly = false;
            }
        }
        #endregion
    }
}
