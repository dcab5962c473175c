/*
 * Code-behind that lets ReactiveUI attach a DuplicateFTWindowViewModel to this XAML-defined
 * control through IViewFor, and copies the view model into DataContext so the markup's bindings
 * see it.
 */
#pragma warning disable IDE0055
#pragma warning disable CA1303
#pragma warning disable CA1305

using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Interaction logic for DuplicateFTWindowControl.xaml
    /// </summary>
    public partial class DuplicateFTWindowControl : IViewFor<DuplicateFTWindowViewModel>
    {
        public DuplicateFTWindowControl()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }
        public DuplicateFTWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // Assigning a non-null object of another type here throws InvalidCastException.
            set => ViewModel = (DuplicateFTWindowViewModel)value;
        }
    }
}
