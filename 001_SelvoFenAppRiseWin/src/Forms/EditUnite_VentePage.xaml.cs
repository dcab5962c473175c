/*
 * WPF user control serving as the ReactiveUI view for Unite_VenteEditItemViewModel. The view model
 * in ViewModel is copied into DataContext for the markup's bindings.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditUnite_VentePage.xaml
	/// </summary>
	public partial class EditUnite_VentePage : UserControl, IViewFor<Unite_VenteEditItemViewModel>, IActivatableView
	{
		public EditUnite_VentePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Unite_VenteEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Throws InvalidCastException for any other type; null clears the typed property.
			set { ViewModel = (Unite_VenteEditItemViewModel)value; }
		}

		#endregion
	}
}
