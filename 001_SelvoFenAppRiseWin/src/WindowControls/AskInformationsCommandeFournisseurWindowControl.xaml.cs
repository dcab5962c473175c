using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Dialog asking for the reception times and temporary staff of a supplier order.
    /// </summary>
    public partial class AskInformationsCommandeFournisseurWindowControl : UserControl, IViewFor<AskInformationsCommandeFournisseurWindowViewModel>
    {
        public AskInformationsCommandeFournisseurWindowControl()
        {
            InitializeComponent();

            // DataContext follows ViewModel, so the XAML bindings read the view model shown.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public AskInformationsCommandeFournisseurWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // The cast throws when given another view model type.
            set { this.ViewModel = (AskInformationsCommandeFournisseurWindowViewModel)value; }
        }
    }
}
