using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Transformation of a pallet: scan or pick the pallet, choose the article, quantities and destination address.
    /// </summary>
    public partial class TransformationPaletteWindowControl : UserControl, IViewFor<TransformationPaletteWindowViewModel>
    {
        public TransformationPaletteWindowControl()
        {
            InitializeComponent();

            // DataContext follows ViewModel, so the XAML bindings read the view model shown.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public TransformationPaletteWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // The cast throws when given another view model type.
            set { this.ViewModel = (TransformationPaletteWindowViewModel)value; }
        }
    }
}
