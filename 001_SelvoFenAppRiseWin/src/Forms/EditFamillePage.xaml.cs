/*
 * WPF editor view for a FamilleEditItemViewModel, tied to it through ReactiveUI's IViewFor
 * contract.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditFamillePage.xaml
	/// </summary>
	public partial class EditFamillePage : UserControl, IViewFor<FamilleEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// The XAML controls are built first, then ViewModel is bound into DataContext so the
		/// markup's bindings read from the edit item.
		/// </summary>
		public EditFamillePage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public FamilleEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A non-null value of another type throws InvalidCastException here, while null passes
			// the cast and clears ViewModel.
			set { ViewModel = (FamilleEditItemViewModel)value; }
		}

		#endregion
	}
}
