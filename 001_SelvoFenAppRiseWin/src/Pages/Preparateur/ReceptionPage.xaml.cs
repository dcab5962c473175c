/*
 * Hosts the Reception page; whenever ReactiveUI sets ViewModel, the WhenAnyValue/BindTo pipeline
 * copies it into DataContext so the XAML bindings follow the current instance.
 */
using System.Windows;
using System.Windows.Controls;
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur;

namespace SelvoFen.App.Rise.Win.Pages.Preparateur
{
    /// <summary>
    /// Logique d'interaction pour ReceptionPage.xaml
    /// </summary>
    public partial class ReceptionPage : UserControl, IViewFor<ReceptionPageViewModel>
    {
        public ReceptionPage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public ReceptionPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Any value that is not a ReceptionPageViewModel fails the cast with an
            // InvalidCastException.
            set { ViewModel = (ReceptionPageViewModel)value; }
        }
    }
}
