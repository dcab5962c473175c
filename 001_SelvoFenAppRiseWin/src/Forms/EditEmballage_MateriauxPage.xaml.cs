/*
 * WPF editor view for an Emballage_MateriauxEditItemViewModel, tied to it through ReactiveUI's
 * IViewFor contract.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditEmballage_MateriauxPage.xaml
	/// </summary>
	public partial class EditEmballage_MateriauxPage : UserControl, IViewFor<Emballage_MateriauxEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// The XAML controls are built first, then ViewModel is bound into DataContext so the
		/// markup's bindings read from the edit item.
		/// </summary>
		public EditEmballage_MateriauxPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Emballage_MateriauxEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A non-null value of another type throws InvalidCastException here, while null passes
			// the cast and clears ViewModel.
			set { ViewModel = (Emballage_MateriauxEditItemViewModel)value; }
		}

		#endregion
	}
}
