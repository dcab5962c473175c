/*
 * WPF user control that ReactiveUI can pair with Sous_CategorieEditItemViewModel. Its ViewModel is
 * pushed into DataContext so the markup's bindings resolve against the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSous_CategoriePage.xaml
	/// </summary>
	public partial class EditSous_CategoriePage : UserControl, IViewFor<Sous_CategorieEditItemViewModel>, IActivatableView
	{
		public EditSous_CategoriePage()
		{
			// Creates the markup's controls first, so the binding below has elements to feed.
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Sous_CategorieEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Sous_CategorieEditItemViewModel)value; }
		}

		#endregion
	}
}
