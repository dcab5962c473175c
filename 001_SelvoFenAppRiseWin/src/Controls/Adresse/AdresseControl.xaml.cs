/*
 * Code-behind for AdresseControl; its constructor only loads the markup, which defines what the
 * control shows.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Controls.Adresse
{
    /// <summary>
    /// Logique d'interaction pour AdresseControl.xaml
    /// </summary>
    public partial class AdresseControl : UserControl
    {
        public AdresseControl()
        {
            this.InitializeComponent();
        }
    }
}
