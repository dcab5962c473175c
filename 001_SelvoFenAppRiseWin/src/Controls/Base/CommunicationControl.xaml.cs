using System;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    /// <summary>
    /// Logique d'interaction pour CommunicationControl.xaml
    /// </summary>
    public partial class CommunicationControl : UserControl
    {
        /// <summary>
        /// List of the follow-ups (tracked e-mails) of the host's view model: it shows
        /// Suivi_Laps.Value and keeps Suivi_Laps_Selected on the row chosen.
        /// </summary>
        public CommunicationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the host: opens the selected follow-up. Without it a double click does nothing.
        /// </summary>
        public Func<Task> OpenSuiviAction { get; set; }

        private async void Suivis_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (OpenSuiviAction != null)
            {
                await OpenSuiviAction();
            }
        }
    }
}
