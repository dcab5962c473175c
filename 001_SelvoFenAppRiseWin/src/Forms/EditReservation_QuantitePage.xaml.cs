/*
 * Code-behind for a WPF page editing a Reservation_QuantiteEditItemViewModel. The constructor
 * subscribes to ViewModel and writes each value it emits into DataContext for the XAML bindings.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using ReactiveUI;
using System.Reactive.Disposables;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditReservation_QuantitePage.xaml
    /// </summary>
    public partial class EditReservation_QuantitePage : UserControl, IViewFor<Reservation_QuantiteEditItemViewModel>
    {
        public EditReservation_QuantitePage()
        {
            InitializeComponent();

			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public Reservation_QuantiteEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            // Any other type throws InvalidCastException; null is stored as is.
            set { ViewModel = (Reservation_QuantiteEditItemViewModel)value; }
        }
    }
}
