/*
 * Code-behind for the WPF user control that serves as the ReactiveUI view for
 * TracabiliteDossierViewModel. It loads its XAML and copies the view model into DataContext, which
 * is the source for its bindings.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour TracabiliteDossierWindowControl.xaml
    /// </summary>
    public partial class TracabiliteDossierWindowControl : UserControl, IViewFor<SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.TracabiliteDossierViewModel>
    {
        public TracabiliteDossierWindowControl()
        {
            InitializeComponent();

            // BindTo assigns DataContext from every ViewModel value the observation reports,
            // beginning with the value at construction.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }

        public SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.TracabiliteDossierViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // Only a TracabiliteDossierViewModel or null gets past this cast; other types throw
            // InvalidCastException.
            set { this.ViewModel = (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.TracabiliteDossierViewModel)value; }
        }
    }
}
