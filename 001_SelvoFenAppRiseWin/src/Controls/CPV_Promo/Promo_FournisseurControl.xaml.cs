/*
 * A user control whose code-behind only runs InitializeComponent, leaving its layout and any
 * bindings to its XAML markup.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Controls.CPV_Promo
{
    /// <summary>
    /// Logique d'interaction pour Promo_FournisseurControl.xaml
    /// </summary>
    public partial class Promo_FournisseurControl : UserControl
    {
        public Promo_FournisseurControl()
        {
            InitializeComponent();
        }
    }
}
