/*
 * Code-behind for Adresse_PersonneControl; its constructor only loads the markup, which defines
 * everything the control shows.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Controls.Adresse
{
    /// <summary>
    /// Logique d'interaction pour Adresse_PersonneControl.xaml
    /// </summary>
    public partial class Adresse_PersonneControl : UserControl
    {
        public Adresse_PersonneControl()
        {
            this.InitializeComponent();
        }
    }
}
