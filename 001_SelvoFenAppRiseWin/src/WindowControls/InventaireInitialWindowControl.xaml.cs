/*
 * Code-behind that makes a WPF user control the ReactiveUI view of
 * InventaireInitialWindowViewModel, keeping DataContext equal to the view model so the XAML
 * bindings read from it. DataContext is updated both by the property setter and by the
 * constructor's reactive binding.
 */
using ReactiveUI;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour InventaireInitialWindowControl.xaml
    /// </summary>
    public partial class InventaireInitialWindowControl : UserControl, IViewFor<InventaireInitialWindowViewModel>
    {
        public InventaireInitialWindowControl()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }

        /// <summary>
        /// Backing store for ViewModel; the setter below writes it together with DataContext.
        /// </summary>
        private InventaireInitialWindowViewModel _viewModel;

        public InventaireInitialWindowViewModel ViewModel
        {
            get { return _viewModel; }
            // Each assignment, including null, updates DataContext at once without relying on the
            // observation set up in the constructor.
            set { _viewModel = value; this.DataContext = value; }
        }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // Routing through the typed setter means the untyped path updates DataContext too; a
            // value of the wrong type throws on the cast.
            set { this.ViewModel = (InventaireInitialWindowViewModel)value; }
        }
    }
}
