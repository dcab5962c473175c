/*
 * WPF editor view for a Limite_Preparation_CadencierEditItemViewModel, tied to it through
 * ReactiveUI's IViewFor contract.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditLimite_Preparation_CadencierPage.xaml
	/// </summary>
	public partial class EditLimite_Preparation_CadencierPage : UserControl, IViewFor<Limite_Preparation_CadencierEditItemViewModel>, IActivatableView
	{
		/// <summary>
		/// The XAML controls are built first, then ViewModel is bound into DataContext so the
		/// markup's bindings read from the edit item.
		/// </summary>
		public EditLimite_Preparation_CadencierPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Limite_Preparation_CadencierEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// A non-null value of another type throws InvalidCastException here, while null passes
			// the cast and clears ViewModel.
			set { ViewModel = (Limite_Preparation_CadencierEditItemViewModel)value; }
		}

		#endregion
	}
}
