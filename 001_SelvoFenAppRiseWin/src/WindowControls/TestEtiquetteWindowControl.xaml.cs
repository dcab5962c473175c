/*
 * Code-behind for the view of TestEtiquetteWindowViewModel, binding the view model to DataContext.
 * Clicking an image feeds a fixed string to its Scan_TestEtiquette method.
 */
using System.Reactive.Disposables;
using System.Windows.Input;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour TestEtiquetteWindowControl.xaml
    /// </summary>
    public partial class TestEtiquetteWindowControl : IViewFor<TestEtiquetteWindowViewModel>
    {
        public TestEtiquetteWindowControl()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }

        public TestEtiquetteWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (TestEtiquetteWindowViewModel)value;
        }

        /// <summary>
        /// Reads DataContext rather than ViewModel. If DataContext is null or another type, the
        /// cast gives null and the press is ignored. Any mouse button triggers the scan.
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            (this.DataContext as TestEtiquetteWindowViewModel)?.Scan_TestEtiquette("(01)08411074216402");
        }
    }
}
