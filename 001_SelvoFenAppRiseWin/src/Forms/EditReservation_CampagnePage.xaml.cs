/*
 * Code-behind for a WPF page editing a Reservation_CampagneEditItemViewModel, which the
 * constructor binds into DataContext. A public method makes the GridViewAdherents grid reload its
 * rows.
 */
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using System.Reactive.Disposables;
using ReactiveUI;

namespace SelvoFen.App.Rise.Win.Forms
{
    /// <summary>
    /// Interaction logic for EditReservation_CampagnePage.xaml
    /// </summary>
    public partial class EditReservation_CampagnePage : UserControl, IViewFor<Reservation_CampagneEditItemViewModel>
    {
        public EditReservation_CampagnePage()
        {
            InitializeComponent();

			this.WhenAnyValue(x => x.ViewModel)
            .BindTo(this, x => x.DataContext);
		}

        public Reservation_CampagneEditItemViewModel ViewModel { get; set; }
        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (Reservation_CampagneEditItemViewModel)value; }
        }

        /// <summary>
        /// Rebind makes the Telerik grid re-read its items from its source; the method is public so
        /// callers outside the page can trigger it.
        /// </summary>
        public void ReloadDataGrid()
        {
            GridViewAdherents.Rebind();
        }
    }
}
