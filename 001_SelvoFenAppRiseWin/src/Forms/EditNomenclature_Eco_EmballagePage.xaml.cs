/*
 * WPF editor view for a Nomenclature_Eco_EmballageEditItemViewModel, tied to it through
 * ReactiveUI's IViewFor contract.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditNomenclature_Eco_EmballagePage.xaml
	/// </summary>
	public partial class EditNomenclature_Eco_EmballagePage : UserControl, IViewFor<Nomenclature_Eco_EmballageEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// The XAML controls are built first, then ViewModel is bound into DataContext so the
		/// markup's bindings read from the edit item.
		/// </summary>
		public EditNomenclature_Eco_EmballagePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Nomenclature_Eco_EmballageEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A non-null value of another type throws InvalidCastException here, while null passes
			// the cast and clears ViewModel.
			set { ViewModel = (Nomenclature_Eco_EmballageEditItemViewModel)value; }
		}

		#endregion
	}
}
