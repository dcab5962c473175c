/*
 * WPF user control that ReactiveUI pairs with Taux_TVAEditItemViewModel. ViewModel is mirrored
 * into DataContext so the markup's bindings resolve against it.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditTaux_TVAPage.xaml
	/// </summary>
	public partial class EditTaux_TVAPage : UserControl, IViewFor<Taux_TVAEditItemViewModel>, IActivatableView
	{
		public EditTaux_TVAPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Taux_TVAEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// Untyped access for generic ReactiveUI code; both accessors route to the typed property.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Taux_TVAEditItemViewModel)value; }
		}

		#endregion
	}
}
