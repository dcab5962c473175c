/*
 * Links the AskReclamation_FournisseurWindowViewModel to its WPF user control through ReactiveUI's
 * IViewFor contract. The constructor loads the XAML and forwards view model values into
 * DataContext, which feeds the markup's bindings.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour AskReclamation_FournisseurWindowControl.xaml
    /// </summary>
    public partial class AskReclamation_FournisseurWindowControl : UserControl, IViewFor<SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskReclamation_FournisseurWindowViewModel>
    {
        public AskReclamation_FournisseurWindowControl()
        {
            InitializeComponent();

            // WhenAnyValue yields the ViewModel value, and BindTo assigns every value it yields to
            // DataContext.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }

        public SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskReclamation_FournisseurWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // Callers going through the untyped interface must pass an
            // AskReclamation_FournisseurWindowViewModel or null; anything else makes the cast
            // throw.
            set { this.ViewModel = (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskReclamation_FournisseurWindowViewModel)value; }
        }
    }
}
