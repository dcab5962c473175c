/*
 * WPF editor view for a Categorie_CaracteristiqueEditItemViewModel, tied to it through
 * ReactiveUI's IViewFor contract.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditCategorie_CaracteristiquePage.xaml
	/// </summary>
	public partial class EditCategorie_CaracteristiquePage : UserControl, IViewFor<Categorie_CaracteristiqueEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// The XAML controls are built first, then ViewModel is bound into DataContext so the
		/// markup's bindings read from the edit item.
		/// </summary>
		public EditCategorie_CaracteristiquePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Categorie_CaracteristiqueEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A non-null value of another type throws InvalidCastException here, while null passes
			// the cast and clears ViewModel.
			set { ViewModel = (Categorie_CaracteristiqueEditItemViewModel)value; }
		}

		#endregion
	}
}
