/*
 * Code-behind for a WPF user control that acts as the ReactiveUI view for
 * AskInformationsCommandeClientWindowViewModel. It loads its XAML and copies the assigned view
 * model into DataContext, so bindings in the markup resolve against it.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour AskInformationsCommandeClientWindowControl.xaml
    /// </summary>
    public partial class AskInformationsCommandeClientWindowControl : UserControl, IViewFor<SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskInformationsCommandeClientWindowViewModel>
    {
        public AskInformationsCommandeClientWindowControl()
        {
            InitializeComponent();

            // BindTo writes each ViewModel value reported by WhenAnyValue into DataContext. The
            // first value is the current one, which is null until a view model is assigned.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }
        public SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskInformationsCommandeClientWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // A value of any other type makes the cast throw InvalidCastException, while null
            // passes through unchanged.
            set { this.ViewModel = (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskInformationsCommandeClientWindowViewModel)value; }
        }
    }
}
