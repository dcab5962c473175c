using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Internal move of a pallet: scan or pick the pallet, then scan the destination address.
    /// </summary>
    public partial class MouvementPaletteWindowControl : UserControl, IViewFor<MouvementPaletteWindowViewModel>
    {
        public MouvementPaletteWindowControl()
        {
            InitializeComponent();

            // DataContext follows ViewModel, so the XAML bindings read the view model shown.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public MouvementPaletteWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // The cast throws when given another view model type.
            set { this.ViewModel = (MouvementPaletteWindowViewModel)value; }
        }
    }
}
