/*
 * WPF user control acting as the ReactiveUI view for UtilisateurEditItemViewModel. Its ViewModel
 * is mirrored into DataContext so the bindings in the markup read from the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditUtilisateurPage.xaml
	/// </summary>
	public partial class EditUtilisateurPage : UserControl, IViewFor<UtilisateurEditItemViewModel>, IActivatableView
	{
		public EditUtilisateurPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public UtilisateurEditItemViewModel ViewModel { get; set; }

		/// <summary>
		/// Untyped route used by generic ReactiveUI code; it casts into the typed property.
		/// </summary>
		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (UtilisateurEditItemViewModel)value; }
		}

		#endregion
	}
}
