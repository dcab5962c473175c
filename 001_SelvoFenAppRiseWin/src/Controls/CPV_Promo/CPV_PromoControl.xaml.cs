/*
 * A user control whose code-behind only loads its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Controls.CPV_Promo
{
    /// <summary>
    /// Logique d'interaction pour CPV_PromoControl.xaml
    /// </summary>
    public partial class CPV_PromoControl : UserControl
    {
        public CPV_PromoControl()
        {
            InitializeComponent();
        }
    }
}
