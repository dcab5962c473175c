/*
 * WPF user control serving as the ReactiveUI view for Reservation_DollarEditItemViewModel. Its
 * ViewModel is mirrored into DataContext, which is where the markup's bindings find their source.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditReservation_DollarPage.xaml
	/// </summary>
	public partial class EditReservation_DollarPage : UserControl, IViewFor<Reservation_DollarEditItemViewModel>, IActivatableView
	{
		public EditReservation_DollarPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Reservation_DollarEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A wrong type throws InvalidCastException; null simply clears the typed property.
			set { ViewModel = (Reservation_DollarEditItemViewModel)value; }
		}

		#endregion
	}
}
