/*
 * Code-behind for a user control that shows an AskAnalyseCampagneWindowViewModel; besides loading
 * its XAML, it only binds ViewModel to DataContext through ReactiveUI and exposes the typed
 * property through the untyped IViewFor interface by casting.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour AskAnalyseCampagneWindowControl.xaml
    /// </summary>
    public partial class AskAnalyseCampagneWindowControl : UserControl, IViewFor<AskAnalyseCampagneWindowViewModel>
    {
        public AskAnalyseCampagneWindowControl()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
        }
        public AskAnalyseCampagneWindowViewModel ViewModel { get; set; }
        object IViewFor.ViewModel { get => ViewModel; set => ViewModel = (AskAnalyseCampagneWindowViewModel)value; }
    }
}
