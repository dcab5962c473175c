/*
 * WPF user control acting as the ReactiveUI view for Ristourne_FournisseurEditItemViewModel.
 * ViewModel is copied into DataContext so the bindings declared in the markup resolve against that
 * view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditRistourne_FournisseurPage.xaml
	/// </summary>
	public partial class EditRistourne_FournisseurPage : UserControl, IViewFor<Ristourne_FournisseurEditItemViewModel>, IActivatableView
	{
		public EditRistourne_FournisseurPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Ristourne_FournisseurEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// Generic ReactiveUI code sets the view model through this untyped property; the setter
		/// casts to the typed one.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Ristourne_FournisseurEditItemViewModel)value; }
		}

		#endregion
	}
}
