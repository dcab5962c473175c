/*
 * Serves as the code-behind of a WPF user control that ReactiveUI treats as the view for
 * AskTypeRetourReclamationWindowViewModel. Its XAML bindings take their source from DataContext,
 * which the constructor keeps fed from ViewModel.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour AskTypeRetourReclamationWindowControl.xaml
    /// </summary>
    public partial class AskTypeRetourReclamationWindowControl : UserControl, IViewFor<SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskTypeRetourReclamationWindowViewModel>
    {
        public AskTypeRetourReclamationWindowControl()
        {
            InitializeComponent();

            // The observation begins by emitting the current ViewModel, and BindTo copies that
            // value and any later one it reports into DataContext.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }

        public SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskTypeRetourReclamationWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // Typed and untyped access share one backing property; the untyped setter casts, so an
            // object of the wrong type throws.
            set { this.ViewModel = (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskTypeRetourReclamationWindowViewModel)value; }
        }
    }
}
