/*
 * Hosts the XAML of a WPF user control and exposes it to ReactiveUI as the view for
 * AskInformationsMAJ_Tarif_TransporteurWindowViewModel. The view model handed to the control is
 * mirrored into DataContext, which is where the markup's bindings look for their source.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour AskInformationsMAJ_Tarif_TransporteurWindowControl.xaml
    /// </summary>
    public partial class AskInformationsMAJ_Tarif_TransporteurWindowControl : UserControl, IViewFor<SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskInformationsMAJ_Tarif_TransporteurWindowViewModel>
    {
        public AskInformationsMAJ_Tarif_TransporteurWindowControl()
        {
            InitializeComponent();

            // Starting from the value ViewModel has at construction, usually null, observed values
            // flow into DataContext.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }

        public SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskInformationsMAJ_Tarif_TransporteurWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // The non-generic IViewFor setter casts to the concrete view model type, so a wrong
            // type fails with InvalidCastException.
            set { this.ViewModel = (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskInformationsMAJ_Tarif_TransporteurWindowViewModel)value; }
        }
    }
}
