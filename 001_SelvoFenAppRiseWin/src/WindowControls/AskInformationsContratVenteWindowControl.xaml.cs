using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Dialog asking for the dates, label and status of a sales contract.
    /// </summary>
    public partial class AskInformationsContratVenteWindowControl : UserControl, IViewFor<AskInformationsContratVenteWindowViewModel>
    {
        public AskInformationsContratVenteWindowControl()
        {
            InitializeComponent();

            // DataContext follows ViewModel, so the XAML bindings read the view model shown.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public AskInformationsContratVenteWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // The cast throws when given another view model type.
            set { this.ViewModel = (AskInformationsContratVenteWindowViewModel)value; }
        }
    }
}
