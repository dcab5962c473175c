/*
 * Acts as a WPF user control and the ReactiveUI view of AskRetourPalettesWindowViewModel. After
 * loading its XAML, it ties DataContext to the ViewModel property, so markup bindings read from
 * the view model.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;
using ReactiveUI;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.WindowControls
{
    /// <summary>
    /// Logique d'interaction pour AskRetourPalettesWindowControl.xaml
    /// </summary>
    public partial class AskRetourPalettesWindowControl : UserControl, IViewFor<SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskRetourPalettesWindowViewModel>
    {
        public AskRetourPalettesWindowControl()
        {
            InitializeComponent();

            // Every ViewModel value surfaced by the observation, starting with the initial null,
            // is copied to DataContext.
            this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);

        }

        public SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskRetourPalettesWindowViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return this.ViewModel; }
            // A null value is stored as null, and an object of an unrelated type raises
            // InvalidCastException.
            set { this.ViewModel = (SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls.AskRetourPalettesWindowViewModel)value; }
        }
    }
}
