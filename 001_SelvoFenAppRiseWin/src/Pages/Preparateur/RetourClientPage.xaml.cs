/*
 * Hosts the RetourClient page, keeping DataContext equal to ViewModel through a
 * WhenAnyValue/BindTo pipeline so the XAML binds to whatever view model ReactiveUI assigns.
 */
using System.Windows;
using System.Windows.Controls;
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur;

namespace SelvoFen.App.Rise.Win.Pages.Preparateur
{
    /// <summary>
    /// Logique d'interaction pour RetourClientPage.xaml
    /// </summary>
    public partial class RetourClientPage : UserControl, IViewFor<RetourClientPageViewModel>
    {
        public RetourClientPage()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public RetourClientPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // The non-generic property lets ReactiveUI assign the view model as object; a value of
            // another type fails the cast.
            set { ViewModel = (RetourClientPageViewModel)value; }
        }
    }
}
