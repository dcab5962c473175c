/*
 * WPF user control serving as the ReactiveUI view for Sous_Categorie_AvoirEditItemViewModel.
 * Whatever ViewModel holds is copied into DataContext, and the markup's bindings read from it.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSous_Categorie_AvoirPage.xaml
	/// </summary>
	public partial class EditSous_Categorie_AvoirPage : UserControl, IViewFor<Sous_Categorie_AvoirEditItemViewModel>, IActivatableView
	{
		public EditSous_Categorie_AvoirPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Sous_Categorie_AvoirEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Accepts only Sous_Categorie_AvoirEditItemViewModel or null; any other value throws
			// InvalidCastException.
			set { ViewModel = (Sous_Categorie_AvoirEditItemViewModel)value; }
		}

		#endregion
	}
}
