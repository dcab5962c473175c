using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Return of a pallet to its supplier: scan or pick the pallet, then enter the quantities and the reason.
    /// </summary>
    public partial class RetourFournisseurWindowControl : UserControl, IViewFor<RetourFournisseurWindowViewModel>
    {
        public RetourFournisseurWindowControl()
        {
            InitializeComponent();

            // DataContext follows ViewModel, so the XAML bindings read the view model shown.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public RetourFournisseurWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // The cast throws when given another view model type.
            set { this.ViewModel = (RetourFournisseurWindowViewModel)value; }
        }
    }
}
