/*
 * Code-behind for a WPF user control that exposes an AskDatesWindowViewModel through ReactiveUI's
 * IViewFor and feeds that view model into DataContext, so the XAML bindings resolve against it.
 */
#pragma warning disable IDE0055
#pragma warning disable CA1050
#pragma warning disable CA1303
#pragma warning disable CA1305

using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Interaction logic for AskDatesWindowControl.xaml
    /// </summary>
    public partial class AskDatesWindowControl : UserControl, IViewFor<AskDatesWindowViewModel>
    {
        public AskDatesWindowControl()
        {
            InitializeComponent();
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }
        public AskDatesWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // A non-null value of any other type makes this cast throw InvalidCastException.
            set => ViewModel = (AskDatesWindowViewModel)value;
        }
    }
}
