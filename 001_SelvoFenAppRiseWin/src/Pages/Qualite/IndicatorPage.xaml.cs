/*
 * WPF user control acting as the ReactiveUI view for IndicatorPageViewModel. It derives straight
 * from UserControl rather than BaseCrudPage, so it sets up no grid and only copies ViewModel into
 * DataContext.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Pages.Qualite
{
    /// <summary>
    /// Logique d'interaction pour IndicatorPage.xaml
    /// </summary>
    public partial class IndicatorPage : UserControl, IViewFor<IndicatorPageViewModel>
    {
        public IndicatorPage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);
        }

        public IndicatorPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Any type other than IndicatorPageViewModel throws InvalidCastException; null is
            // accepted.
            set { ViewModel = (IndicatorPageViewModel)value; }
        }
    }
}
