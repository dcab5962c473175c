/*
 * WPF user control acting as the ReactiveUI view for Visite_PrestataireEditItemViewModel.
 * ViewModel is copied into DataContext for the bindings declared in the markup.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditVisite_PrestatairePage.xaml
	/// </summary>
	public partial class EditVisite_PrestatairePage : UserControl, IViewFor<Visite_PrestataireEditItemViewModel>, IActivatableView
	{
		public EditVisite_PrestatairePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Visite_PrestataireEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Throws InvalidCastException for a non-matching type; null is accepted.
			set { ViewModel = (Visite_PrestataireEditItemViewModel)value; }
		}

		#endregion
	}
}
