using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Quantity correction of a pallet: scan or pick the pallet, then enter the corrected quantity and the reason.
    /// </summary>
    public partial class CorrectionPaletteWindowControl : UserControl, IViewFor<CorrectionPaletteWindowViewModel>
    {
        public CorrectionPaletteWindowControl()
        {
            InitializeComponent();

            // DataContext follows ViewModel, so the XAML bindings read the view model shown.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public CorrectionPaletteWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // The cast throws when given another view model type.
            set { this.ViewModel = (CorrectionPaletteWindowViewModel)value; }
        }
    }
}
