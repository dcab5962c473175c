/*
 * Code-behind for a WPF user control hosting a LaunchRoutineWindowViewModel: ReactiveUI sets it
 * through IViewFor, and the constructor routes it into DataContext for the XAML bindings.
 */
#pragma warning disable IDE0055
#pragma warning disable CA1303
#pragma warning disable CA1305

using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Interaction logic for LaunchRoutineWindowControl.xaml
    /// </summary>
    public partial class LaunchRoutineWindowControl :  UserControl, IViewFor<LaunchRoutineWindowViewModel>
    {
        public LaunchRoutineWindowControl()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }
        public LaunchRoutineWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // The untyped setter casts, so a non-null object of another type throws
            // InvalidCastException.
            set => ViewModel = (LaunchRoutineWindowViewModel)value;
        }
    }
}
