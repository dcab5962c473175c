/*
 * WPF user control that ReactiveUI pairs with Secteur_PrestataireEditItemViewModel. It copies
 * ViewModel into DataContext so that the markup binds against the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSecteur_PrestatairePage.xaml
	/// </summary>
	public partial class EditSecteur_PrestatairePage : UserControl, IViewFor<Secteur_PrestataireEditItemViewModel>, IActivatableView
	{
		public EditSecteur_PrestatairePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Secteur_PrestataireEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Throws InvalidCastException for a value of another type; null clears the typed
			// property.
			set { ViewModel = (Secteur_PrestataireEditItemViewModel)value; }
		}

		#endregion
	}
}
