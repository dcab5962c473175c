/*
 * WPF user control that ReactiveUI pairs with Regroupement_ComptableEditItemViewModel. The view
 * model held in ViewModel becomes the DataContext, so the markup's bindings read from it.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditRegroupement_ComptablePage.xaml
	/// </summary>
	public partial class EditRegroupement_ComptablePage : UserControl, IViewFor<Regroupement_ComptableEditItemViewModel>, IActivatableView
	{
		public EditRegroupement_ComptablePage()
		{
			// Must run before the binding, so that the named elements of the markup are built
			// first.
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Regroupement_ComptableEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			set { ViewModel = (Regroupement_ComptableEditItemViewModel)value; }
		}

		#endregion
	}
}
