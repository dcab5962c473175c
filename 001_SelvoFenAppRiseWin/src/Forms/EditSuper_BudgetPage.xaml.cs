/*
 * WPF user control acting as the ReactiveUI view for Super_BudgetEditItemViewModel. Its ViewModel
 * becomes the DataContext, so the bindings in the markup read from the view model.
 */
using System.Windows.Controls;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;

namespace SelvoFen.App.Rise.Win.Forms
{
	/// <summary>
	/// Logique d'interaction pour EditSuper_BudgetPage.xaml
	/// </summary>
	public partial class EditSuper_BudgetPage : UserControl, IViewFor<Super_BudgetEditItemViewModel>, IActivatableView
	{
		public EditSuper_BudgetPage()
		{
			InitializeComponent();

			// Handle the View-ViewModel connection

			this.WhenAnyValue(x => x.ViewModel).BindTo(this, x => x.DataContext);
		}

		#region IViewFor implementation

		public Super_BudgetEditItemViewModel ViewModel { get; set; }

		object IViewFor.ViewModel
		{
			get { return ViewModel; }
			// Throws InvalidCastException for any other type; null is accepted.
			set { ViewModel = (Super_BudgetEditItemViewModel)value; }
		}

		#endregion
	}
}
