/*
 * Code-behind for a WPF user control that takes an AskReceptionEchantillonWindowViewModel through
 * ReactiveUI's IViewFor, either typed or untyped, and mirrors it into DataContext for the XAML
 * bindings.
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
    /// Interaction logic for AskReceptionEchantillonWindowControl.xaml
    /// </summary>
    public partial class AskReceptionEchantillonWindowControl :  UserControl, IViewFor<AskReceptionEchantillonWindowViewModel>
    {
        public AskReceptionEchantillonWindowControl()
        {
            InitializeComponent();
            // BindTo copies each value the ViewModel observable produces into DataContext.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }
        public AskReceptionEchantillonWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // Throws InvalidCastException for a non-null object of another type.
            set => ViewModel = (AskReceptionEchantillonWindowViewModel)value;
        }
    }
}
